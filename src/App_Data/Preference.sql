CREATE TABLE Section (SectionID TEXT PRIMARY KEY, SectionName TEXT, DispOrder INTEGER, SectionHint TEXT);
CREATE TABLE Category (CatgGuid TEXT PRIMARY KEY, SectionID TEXT, ParentCatgGuid TEXT, CatgName TEXT, CatgHint TEXT);
CREATE TABLE PlatPreference (PreferenceGuid TEXT PRIMARY KEY, SectionID TEXT, CatgGuid TEXT, PreferenceKey TEXT, PreferenceValue TEXT);
CREATE TABLE PreferenceValueSelect (PreferenceSelectGuid TEXT PRIMARY KEY, PreferenceGuid TEXT, PreferenceSelectValue TEXT);

INSERT INTO Section VALUES ('Mail', '邮件', 2, '邮件参数'), ('Platform', '平台', 1, '平台参数');
INSERT INTO Category VALUES ('c1', 'Platform', NULL, '基本', '基本参数'), ('c2', 'Platform', 'c1', '附件', '附件参数');
INSERT INTO PlatPreference VALUES
('p1', 'Platform', 'c1', 'SiteTitle', '平台'),
('p2', 'Platform', 'c1', 'PageSize', '20'),
('p3', 'Platform', 'c1', 'SessionTimeout', '30'),
('p4', 'Platform', 'c2', 'UploadFileMaxSize', '10485760'),
('p5', 'Platform', 'c2', 'UploadFileTypes', '.doc;.pdf');
INSERT INTO PreferenceValueSelect VALUES
('v1', 'p2', '10'), ('v2', 'p2', '20'), ('v3', 'p2', '50'),
('v4', 'p4', '10485760'), ('v5', 'p4', '20971520'), ('v6', 'p4', '52428800');
