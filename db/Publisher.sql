-- Publisher: the school database, in the plainest form that ExportForm's and ImportForm's SQL needs.
-- The SQL Server stand-in (stubs/SqlServer) runs this on SQLite when its database file is new.
-- An INTEGER PRIMARY KEY column gets its record id from the database on insert.

CREATE TABLE Grade (GradeID INTEGER PRIMARY KEY, Name NVARCHAR(20) NOT NULL);
CREATE TABLE Class (ClassID INTEGER PRIMARY KEY, GradeID INT NOT NULL, Name NVARCHAR(20) NOT NULL);
CREATE TABLE Term (TermID INTEGER PRIMARY KEY, SchoolID INT, Name NVARCHAR(40) NOT NULL, BeginDate DATETIME);

CREATE TABLE Student (
	StudentID INTEGER PRIMARY KEY,
	ClassID INT NOT NULL,
	IsCancelled BIT NOT NULL DEFAULT 0,
	IsSuspended BIT NOT NULL DEFAULT 0,
	Name NVARCHAR(20) NOT NULL,
	PreName NVARCHAR(20),
	Sex INT,
	Birthday DATETIME,
	IsDeformity BIT NOT NULL DEFAULT 0,
	IsPoor BIT NOT NULL DEFAULT 0,
	IDCard NVARCHAR(18),
	Nation INT,
	NativePlace NVARCHAR(50),
	ResiType INT,
	ResiAddr NVARCHAR(100),
	HomePhone NVARCHAR(20),
	HomeAddr NVARCHAR(100),
	Postcode NVARCHAR(6),
	FamilyOrigin NVARCHAR(20),
	PoliType NVARCHAR(20),
	PoliPresent INT,
	SpecExplain NVARCHAR(200),
	YLState NVARCHAR(50),
	StuNo NVARCHAR(20),
	EnrolDate DATETIME,
	GraduSchool NVARCHAR(50),
	PreGraduCode NVARCHAR(30),
	PreFinCode NVARCHAR(30),
	IsLodger BIT NOT NULL DEFAULT 0,
	StrongSuit NVARCHAR(100),
	EnrolSco FLOAT,
	GraduCode NVARCHAR(30),
	FinCode NVARCHAR(30),
	PoliticsMark INT, ChineseMark INT, MathsMark INT, ForeLangMark INT, PhysicsMark INT, ChemistryMark INT, BiologyMark INT,
	HistoryMark INT, GeographyMark INT, MusicMark INT, ArtMark INT, PEMark INT, SkillMark INT, GraduMark INT,
	GraduSco FLOAT,
	PromoType INT,
	PromoTo NVARCHAR(50),
	PromoSco FLOAT,
	IsGraduated BIT NOT NULL DEFAULT 0
);

CREATE TABLE Resume (ResumeID INTEGER PRIMARY KEY, StudentID INT NOT NULL, BeginDate DATETIME, EndDate DATETIME,
	Unit NVARCHAR(50), Position NVARCHAR(20), AwardAndPunish NVARCHAR(200), Attestor NVARCHAR(20));
CREATE TABLE SocialRelation (SocialRelationID INTEGER PRIMARY KEY, StudentID INT NOT NULL, Name NVARCHAR(20) NOT NULL,
	Appellation NVARCHAR(10), Age INT, Unit NVARCHAR(50), Position NVARCHAR(20), Phone NVARCHAR(20), PoliPresent INT,
	Income NVARCHAR(20), Relation NVARCHAR(50));
CREATE TABLE Award (AwardID INTEGER PRIMARY KEY, StudentID INT NOT NULL, Date DATETIME, Class INT, [Level] INT,
	Content NVARCHAR(200), Tutor NVARCHAR(20));
CREATE TABLE Punish (PunishID INTEGER PRIMARY KEY, StudentID INT NOT NULL, Date DATETIME, [Level] INT, Reason NVARCHAR(200));
CREATE TABLE Summary (SummaryID INTEGER PRIMARY KEY, StudentID INT NOT NULL, TermID INT NOT NULL,
	ConductMark INT, PEMark INT, VisionMark INT,
	PoliticsSco FLOAT, ChineseSco FLOAT, MathsSco FLOAT, ForeLangSco FLOAT, PhysicsSco FLOAT, ChemistrySco FLOAT, BiologySco FLOAT,
	HistorySco FLOAT, GeographySco FLOAT, MusicSco FLOAT, ArtSco FLOAT, PESco FLOAT, SkillSco FLOAT, TotalSco FLOAT,
	Position NVARCHAR(20), ExtrGroup NVARCHAR(50), Comment NVARCHAR(500),
	SickLeave INT, AffaLeave INT, Truancy INT, Late INT, LeaveEarly INT);

CREATE TABLE sex (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE nation (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE resitype (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE polipresent (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE promotype (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE mark (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE punishlevel (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE awardclass (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);
CREATE TABLE awardlevel (id INT PRIMARY KEY, text NVARCHAR(20) NOT NULL);

INSERT INTO sex VALUES (1, '男'), (2, '女');
INSERT INTO nation VALUES (1, '汉族'), (2, '回族'), (3, '满族'), (4, '蒙古族'), (5, '壮族');
INSERT INTO resitype VALUES (1, '城镇'), (2, '农业');
INSERT INTO polipresent VALUES (1, '群众'), (2, '少先队员'), (3, '共青团员'), (4, '中共党员');
INSERT INTO promotype VALUES (1, '普通高中'), (2, '职业高中'), (3, '中专'), (4, '就业');
-- The import grid offers each grade column only some of these codes (ImportForm's mark views).
INSERT INTO mark VALUES (0, '未评'), (1, '毕业'), (2, '免修'), (3, '优秀'), (4, '良好'),
	(5, '结业'), (6, '肄业'), (7, '合格'), (8, '不合格'), (9, '其他');
INSERT INTO punishlevel VALUES (1, '警告'), (2, '严重警告'), (3, '记过'), (4, '留校察看');
INSERT INTO awardclass VALUES (1, '学科竞赛'), (2, '体育'), (3, '文艺'), (4, '综合荣誉');
INSERT INTO awardlevel VALUES (1, '校级'), (2, '区级'), (3, '市级'), (4, '省级'), (5, '国家级');

INSERT INTO Grade VALUES (1, '初一'), (2, '初二'), (3, '初三');
INSERT INTO Class VALUES (1, 1, '初一(1)班'), (2, 1, '初一(2)班'), (3, 2, '初二(1)班'), (4, 3, '初三(1)班');
INSERT INTO Term VALUES (1, 1, '2026学年第一学期', '2026-09-01 00:00:00.000'), (2, 1, '2026学年第二学期', '2027-02-20 00:00:00.000');
