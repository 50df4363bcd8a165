/*
 * Exports student records for chosen school classes as XML files. The user picks a grade, which
 * reloads the class list, then picks one or more classes, an export type and a target folder. For
 * each selected class, one of three export methods fills a typed dataset from several data
 * adapters that share one open connection. It then adds a file-type row and writes the dataset as
 * a DiffGram file named after the class. A failure on one class asks whether to abort, retry or
 * skip it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Publisher
{
	public class ExportForm : Form
	{
		private System.Windows.Forms.ComboBox comboBoxGrade;
		private System.Windows.Forms.ListBox listBoxClass;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Button buttonDeselectAll;
		private System.Windows.Forms.Label labelSelectGrade;
		private System.Windows.Forms.Label labelClass;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Label labelTypeExplain;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Button buttonSetPath;
		private System.Windows.Forms.Label labelPath;

		private dsSelectGrade dsSelectGrade;
		private dsSelectClass dsSelectClass;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Export folder, which starts as the user's desktop; only buttonSetPath_Click changes it,
		/// and each export method reads it when building its file name.
		/// </summary>
		private string xmlFilesPath = System.Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
		private SqlConnection sqlConnection;
		private SqlCommand sqlSelectCommandTerm;
		private SqlCommand sqlSelectCommandClass;

		private System.ComponentModel.Container components = null;
		private dsStuBase dsStuBase;
		private SqlCommand sqlSelectCommandPolipresent;
		private SqlCommand sqlSelectCommandAwardlevel;
		private SqlDataAdapter daTerm;
		private SqlCommand sqlSelectCommandPromotype;
		private SqlDataAdapter daPolipresent;
		private SqlCommand sqlSelectCommandSummary;
		private SqlCommand sqlSelectCommandStuAppraise;
		private SqlDataAdapter daStuFinish;
		private SqlCommand sqlSelectCommandStuFinish;
		private SqlCommand sqlSelectCommandPunish;
		private SqlCommand sqlSelectCommandAwardclass;
		private SqlDataAdapter daAwardclass;
		private SqlDataAdapter daPromotype;
		private SqlCommand sqlSelectCommandResume;
		private SqlDataAdapter daAwardlevel;
		private dsStuAppraise dsStuAppraise;
		private SqlDataAdapter daSex;
		private SqlCommand sqlSelectCommandSex;
		private dsStuFinish dsStuFinish;
		private SqlCommand sqlSelectCommandNation;
		private SqlDataAdapter daPunish;
		private SqlDataAdapter daMark;
		private SqlCommand sqlSelectCommandMark;
		private SqlDataAdapter daStuBase;
		private SqlCommand sqlSelectCommandStuBase;
		private SqlDataAdapter daSummary;
		private SqlDataAdapter daResitype;
		private SqlCommand sqlSelectCommandResitype;
		private SqlDataAdapter daResume;
		private SqlDataAdapter daClass;
		private SqlDataAdapter daStuAppraise;
		private SqlCommand sqlSelectCommandPunishlevel;
		private SqlDataAdapter daSocialRelation;
		private SqlCommand sqlSelectCommandSocialRelation;
		private SqlDataAdapter daAward;
		private SqlCommand sqlSelectCommandAward;
		private SqlDataAdapter daPunishlevel;
		private SqlDataAdapter daNation;
		private SqlDataAdapter daSelectGrade;
		private SqlCommand sqlSelectCommandSelectGrade;
		private SqlDataAdapter daSelectClass;
		private SqlCommand sqlSelectCommandSelectClass;

		/// <summary>
		/// Opens the connection here and keeps it open for the form's lifetime, so every adapter's
		/// Fill reuses it; a bad connection string or unreachable server throws from the
		/// constructor before the form is shown.
		/// </summary>
		public ExportForm( string connectionString )
		{
			InitializeComponent();

			this.textBoxPath.Text = xmlFilesPath;
			this.sqlConnection.ConnectionString = connectionString;
			this.sqlConnection.Open();
		}

		/// <summary>
		/// Disposes the shared connection along with the designer components when the form is
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( null != sqlConnection )
					sqlConnection.Dispose();
				if( null != components )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.comboBoxGrade = new System.Windows.Forms.ComboBox();
			this.dsSelectGrade = new Publisher.dsSelectGrade();
			this.listBoxClass = new System.Windows.Forms.ListBox();
			this.dsSelectClass = new Publisher.dsSelectClass();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.buttonDeselectAll = new System.Windows.Forms.Button();
			this.labelSelectGrade = new System.Windows.Forms.Label();
			this.labelClass = new System.Windows.Forms.Label();
			this.buttonExport = new System.Windows.Forms.Button();
			this.labelTypeExplain = new System.Windows.Forms.Label();
			this.sqlConnection = new System.Data.SqlClient.SqlConnection();
			this.sqlSelectCommandTerm = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommandClass = new System.Data.SqlClient.SqlCommand();
			this.dsStuBase = new Publisher.dsStuBase();
			this.sqlSelectCommandPolipresent = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommandAwardlevel = new System.Data.SqlClient.SqlCommand();
			this.daTerm = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandPromotype = new System.Data.SqlClient.SqlCommand();
			this.daPolipresent = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandSummary = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommandStuAppraise = new System.Data.SqlClient.SqlCommand();
			this.daStuFinish = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandStuFinish = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommandPunish = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommandAwardclass = new System.Data.SqlClient.SqlCommand();
			this.daAwardclass = new System.Data.SqlClient.SqlDataAdapter();
			this.daPromotype = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandResume = new System.Data.SqlClient.SqlCommand();
			this.daAwardlevel = new System.Data.SqlClient.SqlDataAdapter();
			this.dsStuAppraise = new Publisher.dsStuAppraise();
			this.daSex = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandSex = new System.Data.SqlClient.SqlCommand();
			this.dsStuFinish = new Publisher.dsStuFinish();
			this.sqlSelectCommandNation = new System.Data.SqlClient.SqlCommand();
			this.daPunish = new System.Data.SqlClient.SqlDataAdapter();
			this.daMark = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandMark = new System.Data.SqlClient.SqlCommand();
			this.daStuBase = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandStuBase = new System.Data.SqlClient.SqlCommand();
			this.daSummary = new System.Data.SqlClient.SqlDataAdapter();
			this.daResitype = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandResitype = new System.Data.SqlClient.SqlCommand();
			this.daResume = new System.Data.SqlClient.SqlDataAdapter();
			this.daClass = new System.Data.SqlClient.SqlDataAdapter();
			this.daStuAppraise = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandPunishlevel = new System.Data.SqlClient.SqlCommand();
			this.daSocialRelation = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandSocialRelation = new System.Data.SqlClient.SqlCommand();
			this.daAward = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandAward = new System.Data.SqlClient.SqlCommand();
			this.daPunishlevel = new System.Data.SqlClient.SqlDataAdapter();
			this.daNation = new System.Data.SqlClient.SqlDataAdapter();
			this.daSelectGrade = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandSelectGrade = new System.Data.SqlClient.SqlCommand();
			this.daSelectClass = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommandSelectClass = new System.Data.SqlClient.SqlCommand();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.buttonSetPath = new System.Windows.Forms.Button();
			this.labelPath = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dsSelectGrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSelectClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuAppraise)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuFinish)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxGrade
			// 
			this.comboBoxGrade.DataSource = this.dsSelectGrade.Grade;
			this.comboBoxGrade.DisplayMember = "Name";
			this.comboBoxGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGrade.Location = new System.Drawing.Point(12, 36);
			this.comboBoxGrade.Name = "comboBoxGrade";
			this.comboBoxGrade.Size = new System.Drawing.Size(120, 20);
			this.comboBoxGrade.TabIndex = 2;
			this.comboBoxGrade.ValueMember = "GradeID";
			this.comboBoxGrade.SelectedIndexChanged += new System.EventHandler(this.CBGrade_SelectedChanged);
			// 
			// dsSelectGrade
			// 
			this.dsSelectGrade.DataSetName = "dsSelectGrade";
			this.dsSelectGrade.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsSelectGrade.Namespace = "http://www.tempuri.org/dsSelectGrade.xsd";
			// 
			// listBoxClass
			// 
			this.listBoxClass.DataSource = this.dsSelectClass.Class;
			this.listBoxClass.DisplayMember = "Name";
			this.listBoxClass.ItemHeight = 12;
			this.listBoxClass.Location = new System.Drawing.Point(12, 96);
			this.listBoxClass.Name = "listBoxClass";
			this.listBoxClass.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxClass.Size = new System.Drawing.Size(120, 148);
			this.listBoxClass.TabIndex = 4;
			this.listBoxClass.ValueMember = "ClassID";
			// 
			// dsSelectClass
			// 
			this.dsSelectClass.DataSetName = "dsSelectClass";
			this.dsSelectClass.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsSelectClass.Namespace = "http://www.tempuri.org/dsSelectClass.xsd";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Items.AddRange(new object[] {
															  "基本资料",
															  "毕业升学资料",
															  "学期总结资料"});
			this.comboBoxType.Location = new System.Drawing.Point(12, 24);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(156, 20);
			this.comboBoxType.TabIndex = 11;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.CBType_SelectedChanged);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Location = new System.Drawing.Point(72, 252);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(60, 24);
			this.buttonSelectAll.TabIndex = 6;
			this.buttonSelectAll.Text = "全选(&A)";
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// buttonDeselectAll
			// 
			this.buttonDeselectAll.Location = new System.Drawing.Point(24, 252);
			this.buttonDeselectAll.Name = "buttonDeselectAll";
			this.buttonDeselectAll.Size = new System.Drawing.Size(48, 24);
			this.buttonDeselectAll.TabIndex = 5;
			this.buttonDeselectAll.Text = "清除";
			this.buttonDeselectAll.Click += new System.EventHandler(this.buttonDeselectAll_Click);
			// 
			// labelSelectGrade
			// 
			this.labelSelectGrade.Location = new System.Drawing.Point(12, 12);
			this.labelSelectGrade.Name = "labelSelectGrade";
			this.labelSelectGrade.Size = new System.Drawing.Size(120, 24);
			this.labelSelectGrade.TabIndex = 1;
			this.labelSelectGrade.Text = "选择年级:";
			// 
			// labelClass
			// 
			this.labelClass.Location = new System.Drawing.Point(12, 72);
			this.labelClass.Name = "labelClass";
			this.labelClass.Size = new System.Drawing.Size(120, 24);
			this.labelClass.TabIndex = 3;
			this.labelClass.Text = "选择班级(可多选):";
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(96, 228);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(72, 24);
			this.buttonExport.TabIndex = 13;
			this.buttonExport.Text = "导出(&E)";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// labelTypeExplain
			// 
			this.labelTypeExplain.Location = new System.Drawing.Point(12, 60);
			this.labelTypeExplain.Name = "labelTypeExplain";
			this.labelTypeExplain.Size = new System.Drawing.Size(156, 156);
			this.labelTypeExplain.TabIndex = 12;
			// 
			// sqlSelectCommandTerm
			// 
			this.sqlSelectCommandTerm.CommandText = @"SELECT TermID, SchoolID, Name, BeginDate FROM Term";
			this.sqlSelectCommandTerm.Connection = this.sqlConnection;
			// 
			// sqlSelectCommandClass
			// 
			this.sqlSelectCommandClass.CommandText = @"SELECT ClassID, Name FROM Class WHERE (ClassID = @classid)";
			this.sqlSelectCommandClass.Connection = this.sqlConnection;
			this.sqlSelectCommandClass.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// dsStuBase
			// 
			this.dsStuBase.DataSetName = "dsStuBase";
			this.dsStuBase.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsStuBase.Namespace = "http://www.tempuri.org/dsStuBase.xsd";
			// 
			// sqlSelectCommandPolipresent
			// 
			this.sqlSelectCommandPolipresent.CommandText = "SELECT id, text FROM polipresent";
			this.sqlSelectCommandPolipresent.Connection = this.sqlConnection;
			// 
			// sqlSelectCommandAwardlevel
			// 
			this.sqlSelectCommandAwardlevel.CommandText = "SELECT id, text FROM awardlevel";
			this.sqlSelectCommandAwardlevel.Connection = this.sqlConnection;
			// 
			// daTerm
			// 
			this.daTerm.SelectCommand = this.sqlSelectCommandTerm;
			this.daTerm.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							 new System.Data.Common.DataTableMapping("Table", "Term", new System.Data.Common.DataColumnMapping[] {
																																												   new System.Data.Common.DataColumnMapping("TermID", "TermID"),
																																												   new System.Data.Common.DataColumnMapping("SchoolID", "SchoolID"),
																																												   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																												   new System.Data.Common.DataColumnMapping("BeginDate", "BeginDate")})});
			// 
			// sqlSelectCommandPromotype
			// 
			this.sqlSelectCommandPromotype.CommandText = "SELECT id, text FROM promotype";
			this.sqlSelectCommandPromotype.Connection = this.sqlConnection;
			// 
			// daPolipresent
			// 
			this.daPolipresent.SelectCommand = this.sqlSelectCommandPolipresent;
			this.daPolipresent.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "polipresent", new System.Data.Common.DataColumnMapping[] {
																																													new System.Data.Common.DataColumnMapping("id", "id"),
																																													new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// sqlSelectCommandSummary
			// 
			this.sqlSelectCommandSummary.CommandText = @"SELECT Summary.SummaryID, Summary.StudentID, Summary.TermID, Summary.ConductMark, Summary.PEMark, Summary.VisionMark, Summary.PoliticsSco, Summary.ChineseSco, Summary.MathsSco, Summary.ForeLangSco, Summary.PhysicsSco, Summary.ChemistrySco, Summary.BiologySco, Summary.HistorySco, Summary.GeographySco, Summary.MusicSco, Summary.ArtSco, Summary.PESco, Summary.SkillSco, Summary.TotalSco, Summary.Position, Summary.ExtrGroup, Summary.Comment, Summary.SickLeave, Summary.AffaLeave, Summary.Truancy, Summary.Late, Summary.LeaveEarly FROM Summary INNER JOIN Student ON Student.StudentID = Summary.StudentID AND Student.ClassID = @classid";
			this.sqlSelectCommandSummary.Connection = this.sqlConnection;
			this.sqlSelectCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// sqlSelectCommandStuAppraise
			// 
			this.sqlSelectCommandStuAppraise.CommandText = "SELECT StudentID, ClassID, Name, StuNo FROM Student WHERE (ClassID = @classid) AND" +
				" (IsCancelled = 0) AND (IsSuspended = 0)";
			this.sqlSelectCommandStuAppraise.Connection = this.sqlConnection;
			this.sqlSelectCommandStuAppraise.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// daStuFinish
			// 
			this.daStuFinish.SelectCommand = this.sqlSelectCommandStuFinish;
			this.daStuFinish.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "Student", new System.Data.Common.DataColumnMapping[] {
																																															  new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																															  new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
																																															  new System.Data.Common.DataColumnMapping("IsCancelled", "IsCancelled"),
																																															  new System.Data.Common.DataColumnMapping("IsSuspended", "IsSuspended"),
																																															  new System.Data.Common.DataColumnMapping("Name", "Name"),
																																															  new System.Data.Common.DataColumnMapping("PreName", "PreName"),
																																															  new System.Data.Common.DataColumnMapping("Sex", "Sex"),
																																															  new System.Data.Common.DataColumnMapping("Birthday", "Birthday"),
																																															  new System.Data.Common.DataColumnMapping("IsDeformity", "IsDeformity"),
																																															  new System.Data.Common.DataColumnMapping("IDCard", "IDCard"),
																																															  new System.Data.Common.DataColumnMapping("Nation", "Nation"),
																																															  new System.Data.Common.DataColumnMapping("NativePlace", "NativePlace"),
																																															  new System.Data.Common.DataColumnMapping("ResiType", "ResiType"),
																																															  new System.Data.Common.DataColumnMapping("ResiAddr", "ResiAddr"),
																																															  new System.Data.Common.DataColumnMapping("HomePhone", "HomePhone"),
																																															  new System.Data.Common.DataColumnMapping("HomeAddr", "HomeAddr"),
																																															  new System.Data.Common.DataColumnMapping("Postcode", "Postcode"),
																																															  new System.Data.Common.DataColumnMapping("FamilyOrigin", "FamilyOrigin"),
																																															  new System.Data.Common.DataColumnMapping("PoliType", "PoliType"),
																																															  new System.Data.Common.DataColumnMapping("PoliPresent", "PoliPresent"),
																																															  new System.Data.Common.DataColumnMapping("SpecExplain", "SpecExplain"),
																																															  new System.Data.Common.DataColumnMapping("YLState", "YLState"),
																																															  new System.Data.Common.DataColumnMapping("Photo", "Photo"),
																																															  new System.Data.Common.DataColumnMapping("StuNo", "StuNo"),
																																															  new System.Data.Common.DataColumnMapping("EnrolDate", "EnrolDate"),
																																															  new System.Data.Common.DataColumnMapping("GraduSchool", "GraduSchool"),
																																															  new System.Data.Common.DataColumnMapping("PreGraduCode", "PreGraduCode"),
																																															  new System.Data.Common.DataColumnMapping("PreFinCode", "PreFinCode"),
																																															  new System.Data.Common.DataColumnMapping("IsLodger", "IsLodger"),
																																															  new System.Data.Common.DataColumnMapping("StrongSuit", "StrongSuit"),
																																															  new System.Data.Common.DataColumnMapping("EnrolSco", "EnrolSco"),
																																															  new System.Data.Common.DataColumnMapping("IsGraduated", "IsGraduated"),
																																															  new System.Data.Common.DataColumnMapping("GraduCode", "GraduCode"),
																																															  new System.Data.Common.DataColumnMapping("FinCode", "FinCode"),
																																															  new System.Data.Common.DataColumnMapping("PoliticsMark", "PoliticsMark"),
																																															  new System.Data.Common.DataColumnMapping("ChineseMark", "ChineseMark"),
																																															  new System.Data.Common.DataColumnMapping("MathsMark", "MathsMark"),
																																															  new System.Data.Common.DataColumnMapping("ForeLangMark", "ForeLangMark"),
																																															  new System.Data.Common.DataColumnMapping("PhysicsMark", "PhysicsMark"),
																																															  new System.Data.Common.DataColumnMapping("ChemistryMark", "ChemistryMark"),
																																															  new System.Data.Common.DataColumnMapping("BiologyMark", "BiologyMark"),
																																															  new System.Data.Common.DataColumnMapping("HistoryMark", "HistoryMark"),
																																															  new System.Data.Common.DataColumnMapping("GeographyMark", "GeographyMark"),
																																															  new System.Data.Common.DataColumnMapping("MusicMark", "MusicMark"),
																																															  new System.Data.Common.DataColumnMapping("ArtMark", "ArtMark"),
																																															  new System.Data.Common.DataColumnMapping("PEMark", "PEMark"),
																																															  new System.Data.Common.DataColumnMapping("SkillMark", "SkillMark"),
																																															  new System.Data.Common.DataColumnMapping("GraduMark", "GraduMark"),
																																															  new System.Data.Common.DataColumnMapping("GraduSco", "GraduSco"),
																																															  new System.Data.Common.DataColumnMapping("PromoType", "PromoType"),
																																															  new System.Data.Common.DataColumnMapping("PromoTo", "PromoTo"),
																																															  new System.Data.Common.DataColumnMapping("PromoSco", "PromoSco")})});
			// 
			// sqlSelectCommandStuFinish
			// 
			this.sqlSelectCommandStuFinish.CommandText = "SELECT StudentID, ClassID, Name, StuNo, GraduCode, FinCode, PoliticsMark, ChineseM" +
				"ark, MathsMark, ForeLangMark, PhysicsMark, ChemistryMark, BiologyMark, HistoryMa" +
				"rk, GeographyMark, MusicMark, ArtMark, PEMark, SkillMark, GraduMark, GraduSco, P" +
				"romoType, PromoTo, PromoSco, IsGraduated FROM Student WHERE (ClassID = @classid)" +
				" AND (IsCancelled = 0) AND (IsSuspended = 0)";
			this.sqlSelectCommandStuFinish.Connection = this.sqlConnection;
			this.sqlSelectCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// sqlSelectCommandPunish
			// 
			this.sqlSelectCommandPunish.CommandText = "SELECT Punish.PunishID, Punish.StudentID, Punish.Date, Punish.[Level], Punish.Rea" +
				"son FROM Punish INNER JOIN Student ON Student.StudentID = Punish.StudentID AND S" +
				"tudent.ClassID = @classid";
			this.sqlSelectCommandPunish.Connection = this.sqlConnection;
			this.sqlSelectCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// sqlSelectCommandAwardclass
			// 
			this.sqlSelectCommandAwardclass.CommandText = "SELECT id, text FROM awardclass";
			this.sqlSelectCommandAwardclass.Connection = this.sqlConnection;
			// 
			// daAwardclass
			// 
			this.daAwardclass.SelectCommand = this.sqlSelectCommandAwardclass;
			this.daAwardclass.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "awardclass", new System.Data.Common.DataColumnMapping[] {
																																																  new System.Data.Common.DataColumnMapping("id", "id"),
																																																  new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// daPromotype
			// 
			this.daPromotype.SelectCommand = this.sqlSelectCommandPromotype;
			this.daPromotype.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "promotype", new System.Data.Common.DataColumnMapping[] {
																																																new System.Data.Common.DataColumnMapping("id", "id"),
																																																new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// sqlSelectCommandResume
			// 
			this.sqlSelectCommandResume.CommandText = @"SELECT Resume.ResumeID, Resume.StudentID, Resume.BeginDate, Resume.EndDate, Resume.Unit, Resume.Position, Resume.AwardAndPunish, Resume.Attestor FROM Resume INNER JOIN Student ON Student.StudentID = Resume.StudentID AND Student.ClassID = @classid";
			this.sqlSelectCommandResume.Connection = this.sqlConnection;
			this.sqlSelectCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// daAwardlevel
			// 
			this.daAwardlevel.SelectCommand = this.sqlSelectCommandAwardlevel;
			this.daAwardlevel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "awardlevel", new System.Data.Common.DataColumnMapping[] {
																																																  new System.Data.Common.DataColumnMapping("id", "id"),
																																																  new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// dsStuAppraise
			// 
			this.dsStuAppraise.DataSetName = "dsStuAppraise";
			this.dsStuAppraise.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsStuAppraise.Namespace = "http://www.tempuri.org/dsStuAppraise.xsd";
			// 
			// daSex
			// 
			this.daSex.SelectCommand = this.sqlSelectCommandSex;
			this.daSex.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "sex", new System.Data.Common.DataColumnMapping[] {
																																												 new System.Data.Common.DataColumnMapping("id", "id"),
																																												 new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// sqlSelectCommandSex
			// 
			this.sqlSelectCommandSex.CommandText = "SELECT id, text FROM sex";
			this.sqlSelectCommandSex.Connection = this.sqlConnection;
			// 
			// dsStuFinish
			// 
			this.dsStuFinish.DataSetName = "dsStuFinish";
			this.dsStuFinish.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsStuFinish.Namespace = "http://www.tempuri.org/dsStuFinish.xsd";
			// 
			// sqlSelectCommandNation
			// 
			this.sqlSelectCommandNation.CommandText = "SELECT id, text FROM nation";
			this.sqlSelectCommandNation.Connection = this.sqlConnection;
			// 
			// daPunish
			// 
			this.daPunish.SelectCommand = this.sqlSelectCommandPunish;
			this.daPunish.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "Punish", new System.Data.Common.DataColumnMapping[] {
																																														 new System.Data.Common.DataColumnMapping("PunishID", "PunishID"),
																																														 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																														 new System.Data.Common.DataColumnMapping("Date", "Date"),
																																														 new System.Data.Common.DataColumnMapping("Level", "Level"),
																																														 new System.Data.Common.DataColumnMapping("Reason", "Reason")})});
			// 
			// daMark
			// 
			this.daMark.SelectCommand = this.sqlSelectCommandMark;
			this.daMark.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							 new System.Data.Common.DataTableMapping("Table", "mark", new System.Data.Common.DataColumnMapping[] {
																																													  new System.Data.Common.DataColumnMapping("id", "id"),
																																													  new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// sqlSelectCommandMark
			// 
			this.sqlSelectCommandMark.CommandText = "SELECT id, text FROM mark";
			this.sqlSelectCommandMark.Connection = this.sqlConnection;
			// 
			// daStuBase
			// 
			this.daStuBase.SelectCommand = this.sqlSelectCommandStuBase;
			this.daStuBase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "Student", new System.Data.Common.DataColumnMapping[] {
																																															new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																															new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
																																															new System.Data.Common.DataColumnMapping("IsCancelled", "IsCancelled"),
																																															new System.Data.Common.DataColumnMapping("IsSuspended", "IsSuspended"),
																																															new System.Data.Common.DataColumnMapping("Name", "Name"),
																																															new System.Data.Common.DataColumnMapping("PreName", "PreName"),
																																															new System.Data.Common.DataColumnMapping("Sex", "Sex"),
																																															new System.Data.Common.DataColumnMapping("Birthday", "Birthday"),
																																															new System.Data.Common.DataColumnMapping("IsDeformity", "IsDeformity"),
																																															new System.Data.Common.DataColumnMapping("IDCard", "IDCard"),
																																															new System.Data.Common.DataColumnMapping("Nation", "Nation"),
																																															new System.Data.Common.DataColumnMapping("NativePlace", "NativePlace"),
																																															new System.Data.Common.DataColumnMapping("ResiType", "ResiType"),
																																															new System.Data.Common.DataColumnMapping("ResiAddr", "ResiAddr"),
																																															new System.Data.Common.DataColumnMapping("HomePhone", "HomePhone"),
																																															new System.Data.Common.DataColumnMapping("HomeAddr", "HomeAddr"),
																																															new System.Data.Common.DataColumnMapping("Postcode", "Postcode"),
																																															new System.Data.Common.DataColumnMapping("FamilyOrigin", "FamilyOrigin"),
																																															new System.Data.Common.DataColumnMapping("PoliType", "PoliType"),
																																															new System.Data.Common.DataColumnMapping("PoliPresent", "PoliPresent"),
																																															new System.Data.Common.DataColumnMapping("SpecExplain", "SpecExplain"),
																																															new System.Data.Common.DataColumnMapping("YLState", "YLState"),
																																															new System.Data.Common.DataColumnMapping("Photo", "Photo"),
																																															new System.Data.Common.DataColumnMapping("StuNo", "StuNo"),
																																															new System.Data.Common.DataColumnMapping("EnrolDate", "EnrolDate"),
																																															new System.Data.Common.DataColumnMapping("GraduSchool", "GraduSchool"),
																																															new System.Data.Common.DataColumnMapping("PreGraduCode", "PreGraduCode"),
																																															new System.Data.Common.DataColumnMapping("PreFinCode", "PreFinCode"),
																																															new System.Data.Common.DataColumnMapping("IsLodger", "IsLodger"),
																																															new System.Data.Common.DataColumnMapping("StrongSuit", "StrongSuit"),
																																															new System.Data.Common.DataColumnMapping("EnrolSco", "EnrolSco"),
																																															new System.Data.Common.DataColumnMapping("IsGraduated", "IsGraduated"),
																																															new System.Data.Common.DataColumnMapping("GraduCode", "GraduCode"),
																																															new System.Data.Common.DataColumnMapping("FinCode", "FinCode"),
																																															new System.Data.Common.DataColumnMapping("PoliticsMark", "PoliticsMark"),
																																															new System.Data.Common.DataColumnMapping("ChineseMark", "ChineseMark"),
																																															new System.Data.Common.DataColumnMapping("MathsMark", "MathsMark"),
																																															new System.Data.Common.DataColumnMapping("ForeLangMark", "ForeLangMark"),
																																															new System.Data.Common.DataColumnMapping("PhysicsMark", "PhysicsMark"),
																																															new System.Data.Common.DataColumnMapping("ChemistryMark", "ChemistryMark"),
																																															new System.Data.Common.DataColumnMapping("BiologyMark", "BiologyMark"),
																																															new System.Data.Common.DataColumnMapping("HistoryMark", "HistoryMark"),
																																															new System.Data.Common.DataColumnMapping("GeographyMark", "GeographyMark"),
																																															new System.Data.Common.DataColumnMapping("MusicMark", "MusicMark"),
																																															new System.Data.Common.DataColumnMapping("ArtMark", "ArtMark"),
																																															new System.Data.Common.DataColumnMapping("PEMark", "PEMark"),
																																															new System.Data.Common.DataColumnMapping("SkillMark", "SkillMark"),
																																															new System.Data.Common.DataColumnMapping("GraduMark", "GraduMark"),
																																															new System.Data.Common.DataColumnMapping("GraduSco", "GraduSco"),
																																															new System.Data.Common.DataColumnMapping("PromoType", "PromoType"),
																																															new System.Data.Common.DataColumnMapping("PromoTo", "PromoTo"),
																																															new System.Data.Common.DataColumnMapping("PromoSco", "PromoSco")})});
			// 
			// sqlSelectCommandStuBase
			// 
			this.sqlSelectCommandStuBase.CommandText = "SELECT StudentID, ClassID, Name, PreName, Sex, Birthday, IsDeformity, IsPoor, IDCa" +
				"rd, Nation, NativePlace, ResiType, ResiAddr, HomePhone, HomeAddr, Postcode, Fami" +
				"lyOrigin, PoliType, PoliPresent, SpecExplain, YLState, StuNo, EnrolDate, GraduSc" +
				"hool, PreGraduCode, PreFinCode, IsLodger, StrongSuit, EnrolSco FROM dbo.Student " +
				"WHERE (ClassID = @classid) AND (IsCancelled = 0) AND (IsSuspended = 0)";
			this.sqlSelectCommandStuBase.Connection = this.sqlConnection;
			this.sqlSelectCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// daSummary
			// 
			this.daSummary.SelectCommand = this.sqlSelectCommandSummary;
			this.daSummary.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "Summary", new System.Data.Common.DataColumnMapping[] {
																																															 new System.Data.Common.DataColumnMapping("SummaryID", "SummaryID"),
																																															 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																															 new System.Data.Common.DataColumnMapping("TermID", "TermID"),
																																															 new System.Data.Common.DataColumnMapping("ConductMark", "ConductMark"),
																																															 new System.Data.Common.DataColumnMapping("PEMark", "PEMark"),
																																															 new System.Data.Common.DataColumnMapping("VisionMark", "VisionMark"),
																																															 new System.Data.Common.DataColumnMapping("PoliticsSco", "PoliticsSco"),
																																															 new System.Data.Common.DataColumnMapping("ChineseSco", "ChineseSco"),
																																															 new System.Data.Common.DataColumnMapping("MathsSco", "MathsSco"),
																																															 new System.Data.Common.DataColumnMapping("ForeLangSco", "ForeLangSco"),
																																															 new System.Data.Common.DataColumnMapping("PhysicsSco", "PhysicsSco"),
																																															 new System.Data.Common.DataColumnMapping("ChemistrySco", "ChemistrySco"),
																																															 new System.Data.Common.DataColumnMapping("BiologySco", "BiologySco"),
																																															 new System.Data.Common.DataColumnMapping("HistorySco", "HistorySco"),
																																															 new System.Data.Common.DataColumnMapping("GeographySco", "GeographySco"),
																																															 new System.Data.Common.DataColumnMapping("MusicSco", "MusicSco"),
																																															 new System.Data.Common.DataColumnMapping("ArtSco", "ArtSco"),
																																															 new System.Data.Common.DataColumnMapping("PESco", "PESco"),
																																															 new System.Data.Common.DataColumnMapping("SkillSco", "SkillSco"),
																																															 new System.Data.Common.DataColumnMapping("TotalSco", "TotalSco"),
																																															 new System.Data.Common.DataColumnMapping("Position", "Position"),
																																															 new System.Data.Common.DataColumnMapping("ExtrGroup", "ExtrGroup"),
																																															 new System.Data.Common.DataColumnMapping("Comment", "Comment"),
																																															 new System.Data.Common.DataColumnMapping("SickLeave", "SickLeave"),
																																															 new System.Data.Common.DataColumnMapping("AffaLeave", "AffaLeave"),
																																															 new System.Data.Common.DataColumnMapping("Truancy", "Truancy"),
																																															 new System.Data.Common.DataColumnMapping("Late", "Late"),
																																															 new System.Data.Common.DataColumnMapping("LeaveEarly", "LeaveEarly")})});
			// 
			// daResitype
			// 
			this.daResitype.SelectCommand = this.sqlSelectCommandResitype;
			this.daResitype.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "resitype", new System.Data.Common.DataColumnMapping[] {
																																															  new System.Data.Common.DataColumnMapping("id", "id"),
																																															  new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// sqlSelectCommandResitype
			// 
			this.sqlSelectCommandResitype.CommandText = "SELECT id, text FROM resitype";
			this.sqlSelectCommandResitype.Connection = this.sqlConnection;
			// 
			// daResume
			// 
			this.daResume.SelectCommand = this.sqlSelectCommandResume;
			this.daResume.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "Resume", new System.Data.Common.DataColumnMapping[] {
																																														 new System.Data.Common.DataColumnMapping("ResumeID", "ResumeID"),
																																														 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																														 new System.Data.Common.DataColumnMapping("BeginDate", "BeginDate"),
																																														 new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
																																														 new System.Data.Common.DataColumnMapping("Unit", "Unit"),
																																														 new System.Data.Common.DataColumnMapping("Position", "Position"),
																																														 new System.Data.Common.DataColumnMapping("AwardAndPunish", "AwardAndPunish"),
																																														 new System.Data.Common.DataColumnMapping("Attestor", "Attestor")})});
			// 
			// daClass
			// 
			this.daClass.SelectCommand = this.sqlSelectCommandClass;
			this.daClass.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							 new System.Data.Common.DataTableMapping("Table", "Class", new System.Data.Common.DataColumnMapping[] {
																																														new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
																																														new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// daStuAppraise
			// 
			this.daStuAppraise.SelectCommand = this.sqlSelectCommandStuAppraise;
			this.daStuAppraise.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "Student", new System.Data.Common.DataColumnMapping[] {
																																																 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																																 new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
																																																 new System.Data.Common.DataColumnMapping("IsCancelled", "IsCancelled"),
																																																 new System.Data.Common.DataColumnMapping("IsSuspended", "IsSuspended"),
																																																 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																 new System.Data.Common.DataColumnMapping("PreName", "PreName"),
																																																 new System.Data.Common.DataColumnMapping("Sex", "Sex"),
																																																 new System.Data.Common.DataColumnMapping("Birthday", "Birthday"),
																																																 new System.Data.Common.DataColumnMapping("IsDeformity", "IsDeformity"),
																																																 new System.Data.Common.DataColumnMapping("IDCard", "IDCard"),
																																																 new System.Data.Common.DataColumnMapping("Nation", "Nation"),
																																																 new System.Data.Common.DataColumnMapping("NativePlace", "NativePlace"),
																																																 new System.Data.Common.DataColumnMapping("ResiType", "ResiType"),
																																																 new System.Data.Common.DataColumnMapping("ResiAddr", "ResiAddr"),
																																																 new System.Data.Common.DataColumnMapping("HomePhone", "HomePhone"),
																																																 new System.Data.Common.DataColumnMapping("HomeAddr", "HomeAddr"),
																																																 new System.Data.Common.DataColumnMapping("Postcode", "Postcode"),
																																																 new System.Data.Common.DataColumnMapping("FamilyOrigin", "FamilyOrigin"),
																																																 new System.Data.Common.DataColumnMapping("PoliType", "PoliType"),
																																																 new System.Data.Common.DataColumnMapping("PoliPresent", "PoliPresent"),
																																																 new System.Data.Common.DataColumnMapping("SpecExplain", "SpecExplain"),
																																																 new System.Data.Common.DataColumnMapping("YLState", "YLState"),
																																																 new System.Data.Common.DataColumnMapping("Photo", "Photo"),
																																																 new System.Data.Common.DataColumnMapping("StuNo", "StuNo"),
																																																 new System.Data.Common.DataColumnMapping("EnrolDate", "EnrolDate"),
																																																 new System.Data.Common.DataColumnMapping("GraduSchool", "GraduSchool"),
																																																 new System.Data.Common.DataColumnMapping("PreGraduCode", "PreGraduCode"),
																																																 new System.Data.Common.DataColumnMapping("PreFinCode", "PreFinCode"),
																																																 new System.Data.Common.DataColumnMapping("IsLodger", "IsLodger"),
																																																 new System.Data.Common.DataColumnMapping("StrongSuit", "StrongSuit"),
																																																 new System.Data.Common.DataColumnMapping("EnrolSco", "EnrolSco"),
																																																 new System.Data.Common.DataColumnMapping("IsGraduated", "IsGraduated"),
																																																 new System.Data.Common.DataColumnMapping("GraduCode", "GraduCode"),
																																																 new System.Data.Common.DataColumnMapping("FinCode", "FinCode"),
																																																 new System.Data.Common.DataColumnMapping("PoliticsMark", "PoliticsMark"),
																																																 new System.Data.Common.DataColumnMapping("ChineseMark", "ChineseMark"),
																																																 new System.Data.Common.DataColumnMapping("MathsMark", "MathsMark"),
																																																 new System.Data.Common.DataColumnMapping("ForeLangMark", "ForeLangMark"),
																																																 new System.Data.Common.DataColumnMapping("PhysicsMark", "PhysicsMark"),
																																																 new System.Data.Common.DataColumnMapping("ChemistryMark", "ChemistryMark"),
																																																 new System.Data.Common.DataColumnMapping("BiologyMark", "BiologyMark"),
																																																 new System.Data.Common.DataColumnMapping("HistoryMark", "HistoryMark"),
																																																 new System.Data.Common.DataColumnMapping("GeographyMark", "GeographyMark"),
																																																 new System.Data.Common.DataColumnMapping("MusicMark", "MusicMark"),
																																																 new System.Data.Common.DataColumnMapping("ArtMark", "ArtMark"),
																																																 new System.Data.Common.DataColumnMapping("PEMark", "PEMark"),
																																																 new System.Data.Common.DataColumnMapping("SkillMark", "SkillMark"),
																																																 new System.Data.Common.DataColumnMapping("GraduMark", "GraduMark"),
																																																 new System.Data.Common.DataColumnMapping("GraduSco", "GraduSco"),
																																																 new System.Data.Common.DataColumnMapping("PromoType", "PromoType"),
																																																 new System.Data.Common.DataColumnMapping("PromoTo", "PromoTo"),
																																																 new System.Data.Common.DataColumnMapping("PromoSco", "PromoSco")})});
			// 
			// sqlSelectCommandPunishlevel
			// 
			this.sqlSelectCommandPunishlevel.CommandText = "SELECT id, text FROM punishlevel";
			this.sqlSelectCommandPunishlevel.Connection = this.sqlConnection;
			// 
			// daSocialRelation
			// 
			this.daSocialRelation.SelectCommand = this.sqlSelectCommandSocialRelation;
			this.daSocialRelation.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "SocialRelation", new System.Data.Common.DataColumnMapping[] {
																																																		 new System.Data.Common.DataColumnMapping("SocialRelationID", "SocialRelationID"),
																																																		 new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																																		 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																		 new System.Data.Common.DataColumnMapping("Appellation", "Appellation"),
																																																		 new System.Data.Common.DataColumnMapping("Age", "Age"),
																																																		 new System.Data.Common.DataColumnMapping("Unit", "Unit"),
																																																		 new System.Data.Common.DataColumnMapping("Position", "Position"),
																																																		 new System.Data.Common.DataColumnMapping("Phone", "Phone"),
																																																		 new System.Data.Common.DataColumnMapping("PoliPresent", "PoliPresent"),
																																																		 new System.Data.Common.DataColumnMapping("Income", "Income"),
																																																		 new System.Data.Common.DataColumnMapping("Relation", "Relation")})});
			// 
			// sqlSelectCommandSocialRelation
			// 
			this.sqlSelectCommandSocialRelation.CommandText = "SELECT SocialRelation.SocialRelationID, SocialRelation.StudentID, SocialRelation." +
				"Name, SocialRelation.Appellation, SocialRelation.Age, SocialRelation.Unit, Socia" +
				"lRelation.Position, SocialRelation.Phone, SocialRelation.PoliPresent, SocialRela" +
				"tion.Income, SocialRelation.Relation FROM SocialRelation INNER JOIN Student ON S" +
				"tudent.StudentID = SocialRelation.StudentID AND Student.ClassID = @classid";
			this.sqlSelectCommandSocialRelation.Connection = this.sqlConnection;
			this.sqlSelectCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// daAward
			// 
			this.daAward.SelectCommand = this.sqlSelectCommandAward;
			this.daAward.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							  new System.Data.Common.DataTableMapping("Table", "Award", new System.Data.Common.DataColumnMapping[] {
																																														new System.Data.Common.DataColumnMapping("AwardID", "AwardID"),
																																														new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
																																														new System.Data.Common.DataColumnMapping("Date", "Date"),
																																														new System.Data.Common.DataColumnMapping("Class", "Class"),
																																														new System.Data.Common.DataColumnMapping("Level", "Level"),
																																														new System.Data.Common.DataColumnMapping("Content", "Content"),
																																														new System.Data.Common.DataColumnMapping("Tutor", "Tutor")})});
			// 
			// sqlSelectCommandAward
			// 
			this.sqlSelectCommandAward.CommandText = "SELECT Award.AwardID, Award.StudentID, Award.Date, Award.Class, Award.[Level], Aw" +
				"ard.Content, Award.Tutor FROM Award INNER JOIN Student ON Student.StudentID = Aw" +
				"ard.StudentID AND Student.ClassID = @classid";
			this.sqlSelectCommandAward.Connection = this.sqlConnection;
			this.sqlSelectCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@classid", System.Data.SqlDbType.Int, 4, "ClassID"));
			// 
			// daPunishlevel
			// 
			this.daPunishlevel.SelectCommand = this.sqlSelectCommandPunishlevel;
			this.daPunishlevel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "punishlevel", new System.Data.Common.DataColumnMapping[] {
																																																  new System.Data.Common.DataColumnMapping("id", "id"),
																																																  new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// daNation
			// 
			this.daNation.SelectCommand = this.sqlSelectCommandNation;
			this.daNation.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "nation", new System.Data.Common.DataColumnMapping[] {
																																														 new System.Data.Common.DataColumnMapping("id", "id"),
																																														 new System.Data.Common.DataColumnMapping("text", "text")})});
			// 
			// daSelectGrade
			// 
			this.daSelectGrade.SelectCommand = this.sqlSelectCommandSelectGrade;
			this.daSelectGrade.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "Grade", new System.Data.Common.DataColumnMapping[] {
																																																  new System.Data.Common.DataColumnMapping("GradeID", "GradeID"),
																																																  new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommandSelectGrade
			// 
			this.sqlSelectCommandSelectGrade.CommandText = "SELECT GradeID, Name FROM Grade";
			this.sqlSelectCommandSelectGrade.Connection = this.sqlConnection;
			// 
			// daSelectClass
			// 
			this.daSelectClass.SelectCommand = this.sqlSelectCommandSelectClass;
			this.daSelectClass.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									new System.Data.Common.DataTableMapping("Table", "Class", new System.Data.Common.DataColumnMapping[] {
																																															  new System.Data.Common.DataColumnMapping("ClassID", "ClassID"),
																																															  new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommandSelectClass
			// 
			this.sqlSelectCommandSelectClass.CommandText = "SELECT ClassID, Name FROM Class WHERE (GradeID = @gradeid)";
			this.sqlSelectCommandSelectClass.Connection = this.sqlConnection;
			this.sqlSelectCommandSelectClass.Parameters.Add(new System.Data.SqlClient.SqlParameter("@gradeid", System.Data.SqlDbType.Int, 4, "GradeID"));
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(12, 324);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.ReadOnly = true;
			this.textBoxPath.Size = new System.Drawing.Size(264, 21);
			this.textBoxPath.TabIndex = 8;
			this.textBoxPath.Text = "";
			// 
			// buttonSetPath
			// 
			this.buttonSetPath.Location = new System.Drawing.Point(288, 324);
			this.buttonSetPath.Name = "buttonSetPath";
			this.buttonSetPath.Size = new System.Drawing.Size(48, 23);
			this.buttonSetPath.TabIndex = 9;
			this.buttonSetPath.Text = "设置";
			this.buttonSetPath.Click += new System.EventHandler(this.buttonSetPath_Click);
			// 
			// labelPath
			// 
			this.labelPath.Location = new System.Drawing.Point(12, 300);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(264, 24);
			this.labelPath.TabIndex = 7;
			this.labelPath.Text = "导出档案的保存位置:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.comboBoxType,
																					this.labelTypeExplain,
																					this.buttonExport});
			this.groupBox1.Location = new System.Drawing.Point(156, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(180, 264);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "选择档案内容";
			// 
			// ExportForm
			// 
			this.AcceptButton = this.buttonExport;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(354, 364);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.labelPath,
																		  this.buttonSetPath,
																		  this.textBoxPath,
																		  this.labelClass,
																		  this.labelSelectGrade,
																		  this.buttonDeselectAll,
																		  this.buttonSelectAll,
																		  this.listBoxClass,
																		  this.comboBoxGrade});
			this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ExportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "档案导出工具";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsSelectGrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSelectClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuAppraise)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsStuFinish)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting SelectedIndex raises CBType_SelectedChanged, which fills the explanation label.
		/// The grades are loaded before FillClass so the grade combo has a SelectedValue to filter
		/// classes by.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			MainForm.SetButtonFlatStyleToSystem(this);

			this.comboBoxType.SelectedIndex = 0;

			daSelectGrade.Fill( dsSelectGrade, "Grade" );
			this.FillClass();
			// Clears the selection so that no class starts out selected after the list is bound.
			this.listBoxClass.ClearSelected();
		}

		/// <summary>
		/// A new grade discards the previous class list and selection, so a class from another
		/// grade cannot stay selected.
		/// </summary>
		private void CBGrade_SelectedChanged(object sender, System.EventArgs e)
		{
			this.FillClass();
			this.listBoxClass.ClearSelected();
		}

		private void CBType_SelectedChanged(object sender, System.EventArgs e)
		{
			// Matches on the item's displayed text, so these case labels must stay identical to
			// the items added to comboBoxType in InitializeComponent.
			switch (comboBoxType.SelectedItem.ToString())
			{
				case "基本资料":
					labelTypeExplain.Text = "基本资料包含学生的个人资料、入校资料、家庭成员、简历。";
					break;
				case "毕业升学资料":
					labelTypeExplain.Text = "毕业升学资料包括学生的毕业资料、升学资料。";
					break;
				case "学期总结资料":
					labelTypeExplain.Text = "学期总结资料包括学生的学期总结、获奖记录、处分记录。";
					break;
				default:
					break;
			}
		}

		private void buttonSelectAll_Click(object sender, System.EventArgs e)
		{
			for( int i = 0, count = this.listBoxClass.Items.Count; i < count; i++ )
				this.listBoxClass.SetSelected( i, true );
		}

		private void buttonDeselectAll_Click(object sender, System.EventArgs e)
		{
			this.listBoxClass.ClearSelected();
			if( this.listBoxClass.Items.Count > 0 )
				this.listBoxClass.SetSelected( 0, false );
		}

		/// <summary>
		/// Exports only when at least one class is selected; otherwise it shows a prompt and does
		/// nothing.
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			if( this.listBoxClass.SelectedItems.Count > 0 )
			{
				WriteStudentXMLBatch();
			}
			else
				MessageBox.Show("请先选择档案所属的班级。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void buttonSetPath_Click(object sender, System.EventArgs e)
		{
			PardesiServices.WinControls.FolderBrowser folderBrowser = new PardesiServices.WinControls.FolderBrowser();
			folderBrowser.Title = "请选择导出档案的保存位置:";
			folderBrowser.Flags =
				PardesiServices.WinControls.BrowseFlags.BIF_EDITBOX |
				PardesiServices.WinControls.BrowseFlags.BIF_NEWDIALOGSTYLE |
				PardesiServices.WinControls.BrowseFlags.BIF_STATUSTEXT;

			DialogResult folderBrowserResult = folderBrowser.ShowDialog();
			// Keeps the previous folder if the dialog is cancelled or returns an empty path.
			if( folderBrowserResult == DialogResult.OK && folderBrowser.DirectoryPath != String.Empty )
			{
				xmlFilesPath = folderBrowser.DirectoryPath;
				textBoxPath.Text = xmlFilesPath;
			}
			folderBrowser.Dispose();
		}

		/// <summary>
		/// The counter counts loop passes that finish without an exception, including passes where
		/// the type index matches no case.
		/// </summary>
		private void WriteStudentXMLBatch()
		{
			int count = this.listBoxClass.SelectedItems.Count;
			int exportCount = 0;

			for( int i = 0; i < count; i++ )
			{
				try
				{
					// The list is bound to a DataTable, so each selected item is a DataRowView;
					// the ClassID column is unboxed as int.
					int classID = (int)((System.Data.DataRowView)(listBoxClass.SelectedItems[i]))["ClassID"];
					switch( comboBoxType.SelectedIndex )
					{
						case 0:
							WriteStuBaseXML( classID );
							break;
						case 1:
							WriteStuFinishXML( classID );
							break;
						case 2:
							WriteStuAppraiseXML( classID );
							break;
						default :
							break;
					}
					exportCount = exportCount + 1;
				}
				catch(Exception ex)
				{
					DialogResult ynResult = MessageBox.Show( ex.Message, this.Text,
						MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button2 );

					switch( ynResult )
					{
						case DialogResult.Abort:
							MessageBox.Show( "导出文件工作已终止，共导出了" + exportCount + "个文件。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;

						case DialogResult.Retry:
							// Retry decrements i so the loop's increment brings it back to the
							// same class. A class that keeps failing can be retried any number of
							// times.
							i--;
							break;

						case DialogResult.Ignore:
							break;
					}
				}
			}

			MessageBox.Show( "导出文件工作已完成，共导出了" + exportCount + "个文件。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					
		}

		private void WriteStuFinishXML( int classID )
		{
			sqlSelectCommandClass.Parameters["@classid"].Value = classID;
			sqlSelectCommandStuFinish.Parameters["@classid"].Value = classID;

			dsStuFinish.Clear();

			daClass.Fill( dsStuFinish.Class );
			daPromotype.Fill( dsStuFinish.promotype );
			daMark.Fill( dsStuFinish.mark );
			daStuFinish.Fill( dsStuFinish.StudentFin );

			// The check runs after all the fills. An unknown class ID gives an empty Class table,
			// and the exception is reported by WriteStudentXMLBatch as a per-class error.
			if( dsStuFinish.Class.Count == 0 )
				throw new Exception( "所选班级在数据库中不存在。" );

			SetFileTypeInfo( this.dsStuFinish, "Student Finish Infomation XML File" );

			// For example, a folder C:\Out and a class named C1 give C:\Out\C1 followed by the
			// type suffix and the .stmpub extension. A file of the same name is overwritten.
			string filePathName = xmlFilesPath + "\\" + dsStuFinish.Class[0].Name + " 毕业升学资料.stmpub";

			dsStuFinish.WriteXml( filePathName, XmlWriteMode.DiffGram );
		}

		private void WriteStuBaseXML( int classID )
		{
			sqlSelectCommandClass.Parameters["@classid"].Value = classID;
			sqlSelectCommandStuBase.Parameters["@classid"].Value = classID;
			sqlSelectCommandResume.Parameters["@classid"].Value = classID;
			sqlSelectCommandSocialRelation.Parameters["@classid"].Value = classID;

			dsStuBase.Clear();

			daClass.Fill( dsStuBase.Class );
			daNation.Fill( dsStuBase.nation );
			daPolipresent.Fill( dsStuBase.polipresent );
			daResitype.Fill( dsStuBase.resitype );
			daSex.Fill( dsStuBase.sex );
			daStuBase.Fill( dsStuBase.StudentBas );
			daResume.Fill( dsStuBase.Resume );
			daSocialRelation.Fill( dsStuBase.SocialRelation );

			if( dsStuBase.Class.Count == 0 )
				throw new Exception( "所选班级在数据库中不存在。" );

			SetFileTypeInfo( this.dsStuBase, "Student Basic Infomation XML File" );

			string filePathName = xmlFilesPath + "\\" + dsStuBase.Class[0].Name + " 基本资料.stmpub";

			dsStuBase.WriteXml( filePathName, XmlWriteMode.DiffGram );
		}

		/// <summary>
		/// Fills the term, lookup, student, award, punishment and summary tables for one class. The
		/// award, punishment and summary queries join on Student.ClassID, so they return only the
		/// rows of that class's students.
		/// </summary>
		private void WriteStuAppraiseXML( int classID )
		{
			sqlSelectCommandClass.Parameters["@classid"].Value = classID;
			sqlSelectCommandStuAppraise.Parameters["@classid"].Value = classID;
			sqlSelectCommandAward.Parameters["@classid"].Value = classID;
			sqlSelectCommandPunish.Parameters["@classid"].Value = classID;
			sqlSelectCommandSummary.Parameters["@classid"].Value = classID;

			dsStuAppraise.Clear();

			daClass.Fill( dsStuAppraise.Class );
			daTerm.Fill( dsStuAppraise.Term );
			daMark.Fill( dsStuAppraise.mark );
			daPunishlevel.Fill( dsStuAppraise.punishlevel );
			daAwardclass.Fill( dsStuAppraise.awardclass );
			daAwardlevel.Fill( dsStuAppraise.awardlevel );
			daStuAppraise.Fill( dsStuAppraise.StudentApp );
			daAward.Fill( dsStuAppraise.Award );
			daPunish.Fill( dsStuAppraise.Punish );
			daSummary.Fill( dsStuAppraise.Summary );

			if( dsStuAppraise.Class.Count == 0 )
				throw new Exception( "所选班级在数据库中不存在。" );

			SetFileTypeInfo( this.dsStuAppraise, "Student Appraise Infomation XML File" );

			string filePathName = xmlFilesPath + "\\" + dsStuAppraise.Class[0].Name + " 学期总结资料.stmpub";

			dsStuAppraise.WriteXml( filePathName, XmlWriteMode.DiffGram );
		}

		/// <summary>
		/// Requires the dataset to define a FileInfo table with a FileType column; without one,
		/// ds.Tables returns null and the row creation throws. Because the export methods clear the
		/// dataset first, each written file holds one FileInfo row.
		/// </summary>
		private void SetFileTypeInfo( DataSet ds, string fileTypeInfo )
		{
			System.Data.DataRow fileInfoRow = ds.Tables["FileInfo"].NewRow();
			fileInfoRow["FileType"] = fileTypeInfo;
			ds.Tables["FileInfo"].Rows.Add( fileInfoRow );
		}

		/// <summary>
		/// The SelectedValue is a GradeID because ValueMember is GradeID. With no grades, or none
		/// selected, the class list stays empty after the Clear.
		/// </summary>
		private void FillClass()
		{
			this.dsSelectClass.Clear();

			if( this.comboBoxGrade.Items.Count > 0 && this.comboBoxGrade.SelectedValue != null )
			{
				sqlSelectCommandSelectClass.Parameters["@gradeid"].Value = this.comboBoxGrade.SelectedValue;
				daSelectClass.Fill( dsSelectClass, "Class" );
			}

		}

	}
}
