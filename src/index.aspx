<%@ Page Language="C#" CodeBehind="index.aspx.cs" Inherits="VALRELIO.Services.Preference.Web.Index" %>
<%@ Register Assembly="Stubs" Namespace="VALRELIO.Services.Lang.ExtNet" TagPrefix="ext" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>平台参数</title></head>
<body>
<ext:VALRELIOResourceManager ID="ResourceManager1" runat="server" />
<div style="display:flex">
  <ul id="tree" style="width:30%"></ul>
  <div>
    <input id="cond" /><button onclick="list(0)">查询</button>
    <table id="rows"></table>
    <button onclick="list(start - 10)">上一页</button> 共 <span id="count"></span> 条 <button onclick="list(start + 10)">下一页</button>
    <p id="edit" hidden><select id="val"></select><button onclick="save()">保存</button> <span id="msg"></span></p>
  </div>
</div>
<script>
var canEdit = <%= isPermission ? "true" : "false" %>, catg, start = 0, total = 0, row;
function post(url, data) {
    return fetch(url, { method: 'POST', body: new URLSearchParams(data) })
        .then(function (r) { return r.text(); }).then(function (t) { return eval('(' + t + ')'); });
}
// 逐级加载命名空间与分类
function load(ul, node, typeID) {
    post('Ajax/lefttree.ashx', { node: node, typeID: typeID }).then(function (nodes) {
        nodes.forEach(function (n) {
            var li = ul.appendChild(document.createElement('li')), a = li.appendChild(document.createElement('a'));
            a.textContent = n.text; a.title = n.qtip; a.href = '#';
            a.onclick = function () {
                if (n.typeID == 'catg') { catg = n.id; list(0); }
                if (!n.leaf && !li.querySelector('ul')) load(li.appendChild(document.createElement('ul')), n.id, n.typeID);
                return false;
            };
        });
    });
}
function list(s) {
    if (s < 0 || s && s >= total) return;
    post('Ajax/handler1.ashx', { id: catg, start: s, limit: 10, cond: cond.value }).then(function (r) {
        start = s; total = r.total; count.textContent = total; rows.innerHTML = '';
        r.root.forEach(function (p) {
            var tr = rows.insertRow();
            tr.insertCell().textContent = p.PreferenceKey; tr.insertCell().textContent = p.PreferenceValue;
            if (canEdit) tr.onclick = function () { pick(p); };
        });
    });
}
function pick(p) {
    row = p; edit.hidden = false; msg.textContent = '';
    fetch('Ajax/getpreferencevalueselect.ashx?Guid=' + p.PreferenceGuid).then(function (r) { return r.json(); }).then(function (vals) {
        val.innerHTML = '';
        vals.forEach(function (v) { val.add(new Option(v[0], v[0], false, v[0] == p.PreferenceValue)); });
    });
}
function save() {
    post('Ajax/platpreferenceedit.ashx', { CatgGuid: row.CatgGuid, SectionID: row.SectionID, PreferenceSelectValue: val.value, key: row.PreferenceKey, Guid: row.PreferenceGuid })
        .then(function (r) { msg.textContent = r.msg; list(start); });
}
load(tree, 'root', '');
</script>
</body>
</html>
