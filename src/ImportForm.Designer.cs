namespace Publisher
{
	partial class ImportForm
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonOpenFile = new System.Windows.Forms.Button();
			this.labelSelectTable = new System.Windows.Forms.Label();
			this.comboBoxTableSelect = new System.Windows.Forms.ComboBox();
			this.dataGridMain = new System.Windows.Forms.DataGrid();
			this.labelNewText = new System.Windows.Forms.Label();
			this.labelDeleteText = new System.Windows.Forms.Label();
			this.labelModifyText = new System.Windows.Forms.Label();
			this.labelErrorImg = new System.Windows.Forms.Label();
			this.labelErrorText = new System.Windows.Forms.Label();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.dataViewMark023489 = new System.Data.DataView();
			this.dataViewPunishlevel = new System.Data.DataView();
			this.dataViewMark078 = new System.Data.DataView();
			this.dataViewAwardclass = new System.Data.DataView();
			this.dataViewPromotype = new System.Data.DataView();
			this.dataViewSex = new System.Data.DataView();
			this.dataViewPolipresent = new System.Data.DataView();
			this.dataViewAwardlevel = new System.Data.DataView();
			this.dataViewNation = new System.Data.DataView();
			this.dataViewMark0278 = new System.Data.DataView();
			this.dataViewTerm = new System.Data.DataView();
			this.dataViewResitype = new System.Data.DataView();
			this.dataViewMark01569 = new System.Data.DataView();
			this.dataViewStudent = new System.Data.DataView();
			this.sqlConnection = new System.Data.SqlClient.SqlConnection();
			this.daStuBase = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlUpdateCommandStuBase = new System.Data.SqlClient.SqlCommand();
			this.daStuFinish = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlUpdateCommandStuFinish = new System.Data.SqlClient.SqlCommand();
			this.daResume = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlInsertCommandResume = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandResume = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommandResume = new System.Data.SqlClient.SqlCommand();
			this.daSocialRelation = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlInsertCommandSocialRelation = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandSocialRelation = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommandSocialRelation = new System.Data.SqlClient.SqlCommand();
			this.daAward = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlInsertCommandAward = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandAward = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommandAward = new System.Data.SqlClient.SqlCommand();
			this.daPunish = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlInsertCommandPunish = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandPunish = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommandPunish = new System.Data.SqlClient.SqlCommand();
			this.daSummary = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlInsertCommandSummary = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandSummary = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommandSummary = new System.Data.SqlClient.SqlCommand();
			this.daStuAppraise = new System.Data.SqlClient.SqlDataAdapter();
			((System.ComponentModel.ISupportInitialize)(this.dataGridMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark023489)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPunishlevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark078)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAwardclass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPromotype)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewSex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPolipresent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAwardlevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewNation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark0278)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTerm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewResitype)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark01569)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewStudent)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOpenFile
			// 
			this.buttonOpenFile.Location = new System.Drawing.Point(12, 12);
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Size = new System.Drawing.Size(88, 24);
			this.buttonOpenFile.TabIndex = 0;
			this.buttonOpenFile.Text = "打开文件(&O)";
			this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
			// 
			// labelSelectTable
			// 
			this.labelSelectTable.Location = new System.Drawing.Point(120, 17);
			this.labelSelectTable.Name = "labelSelectTable";
			this.labelSelectTable.Size = new System.Drawing.Size(72, 16);
			this.labelSelectTable.TabIndex = 1;
			this.labelSelectTable.Text = "选择数据表:";
			// 
			// comboBoxTableSelect
			// 
			this.comboBoxTableSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableSelect.Location = new System.Drawing.Point(192, 14);
			this.comboBoxTableSelect.Name = "comboBoxTableSelect";
			this.comboBoxTableSelect.Size = new System.Drawing.Size(160, 20);
			this.comboBoxTableSelect.TabIndex = 2;
			this.comboBoxTableSelect.SelectedIndexChanged += new System.EventHandler(this.TableSelect_Changed);
			// 
			// dataGridMain
			// 
			this.dataGridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridMain.DataMember = "";
			this.dataGridMain.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridMain.Location = new System.Drawing.Point(12, 44);
			this.dataGridMain.Name = "dataGridMain";
			this.dataGridMain.Size = new System.Drawing.Size(760, 444);
			this.dataGridMain.TabIndex = 3;
			// 
			// labelNewText
			// 
			this.labelNewText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNewText.BackColor = System.Drawing.Color.LightGreen;
			this.labelNewText.Location = new System.Drawing.Point(12, 500);
			this.labelNewText.Name = "labelNewText";
			this.labelNewText.Size = new System.Drawing.Size(96, 20);
			this.labelNewText.TabIndex = 4;
			this.labelNewText.Text = "新加0行";
			this.labelNewText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelDeleteText
			// 
			this.labelDeleteText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelDeleteText.BackColor = System.Drawing.Color.LightBlue;
			this.labelDeleteText.Location = new System.Drawing.Point(116, 500);
			this.labelDeleteText.Name = "labelDeleteText";
			this.labelDeleteText.Size = new System.Drawing.Size(96, 20);
			this.labelDeleteText.TabIndex = 5;
			this.labelDeleteText.Text = "删除0行";
			this.labelDeleteText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelModifyText
			// 
			this.labelModifyText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelModifyText.BackColor = System.Drawing.Color.Bisque;
			this.labelModifyText.Location = new System.Drawing.Point(220, 500);
			this.labelModifyText.Name = "labelModifyText";
			this.labelModifyText.Size = new System.Drawing.Size(96, 20);
			this.labelModifyText.TabIndex = 6;
			this.labelModifyText.Text = "修改0行";
			this.labelModifyText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelErrorImg
			// 
			this.labelErrorImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelErrorImg.Image = System.Drawing.SystemIcons.Error.ToBitmap();
			this.labelErrorImg.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelErrorImg.Location = new System.Drawing.Point(328, 492);
			this.labelErrorImg.Name = "labelErrorImg";
			this.labelErrorImg.Size = new System.Drawing.Size(32, 32);
			this.labelErrorImg.TabIndex = 7;
			// 
			// labelErrorText
			// 
			this.labelErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelErrorText.Location = new System.Drawing.Point(364, 500);
			this.labelErrorText.Name = "labelErrorText";
			this.labelErrorText.Size = new System.Drawing.Size(96, 20);
			this.labelErrorText.TabIndex = 8;
			this.labelErrorText.Text = "导入失败0行";
			this.labelErrorText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdate.Location = new System.Drawing.Point(684, 498);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(88, 24);
			this.buttonUpdate.TabIndex = 9;
			this.buttonUpdate.Text = "导入";
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "学籍档案文件 (*.stmpub)|*.stmpub";
			this.openFileDialog.Title = "打开档案文件";
			// 
			// daStuBase
			// 
			this.daStuBase.UpdateCommand = this.sqlUpdateCommandStuBase;
			// 
			// sqlUpdateCommandStuBase
			// 
			this.sqlUpdateCommandStuBase.CommandText = "UPDATE Student SET ClassID = @ClassID, Name = @Name, PreName = @PreName, Sex = @" +
				"Sex, Birthday = @Birthday, IsDeformity = @IsDeformity, IsPoor = @IsPoor, IDCard " +
				"= @IDCard, Nation = @Nation, NativePlace = @NativePlace, ResiType = @ResiType, R" +
				"esiAddr = @ResiAddr, HomePhone = @HomePhone, HomeAddr = @HomeAddr, Postcode = @P" +
				"ostcode, FamilyOrigin = @FamilyOrigin, PoliType = @PoliType, PoliPresent = @Poli" +
				"Present, SpecExplain = @SpecExplain, YLState = @YLState, StuNo = @StuNo, EnrolDa" +
				"te = @EnrolDate, GraduSchool = @GraduSchool, PreGraduCode = @PreGraduCode, PreFi" +
				"nCode = @PreFinCode, IsLodger = @IsLodger, StrongSuit = @StrongSuit, EnrolSco = " +
				"@EnrolSco WHERE (StudentID = @Original_StudentID)";
			this.sqlUpdateCommandStuBase.Connection = this.sqlConnection;
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClassID", System.Data.SqlDbType.Int, 4, "ClassID"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 20, "Name"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PreName", System.Data.SqlDbType.NVarChar, 20, "PreName"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Sex", System.Data.SqlDbType.Int, 4, "Sex"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Birthday", System.Data.SqlDbType.DateTime, 8, "Birthday"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsDeformity", System.Data.SqlDbType.Bit, 1, "IsDeformity"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsPoor", System.Data.SqlDbType.Bit, 1, "IsPoor"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IDCard", System.Data.SqlDbType.NVarChar, 18, "IDCard"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Nation", System.Data.SqlDbType.Int, 4, "Nation"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NativePlace", System.Data.SqlDbType.NVarChar, 50, "NativePlace"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ResiType", System.Data.SqlDbType.Int, 4, "ResiType"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ResiAddr", System.Data.SqlDbType.NVarChar, 100, "ResiAddr"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HomePhone", System.Data.SqlDbType.NVarChar, 20, "HomePhone"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HomeAddr", System.Data.SqlDbType.NVarChar, 100, "HomeAddr"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Postcode", System.Data.SqlDbType.NVarChar, 6, "PostCode"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FamilyOrigin", System.Data.SqlDbType.NVarChar, 20, "FamilyOrigin"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliType", System.Data.SqlDbType.NVarChar, 20, "PoliType"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliPresent", System.Data.SqlDbType.Int, 4, "PoliPresent"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecExplain", System.Data.SqlDbType.NVarChar, 200, "SpecExplain"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YLState", System.Data.SqlDbType.NVarChar, 50, "YLState"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StuNo", System.Data.SqlDbType.NVarChar, 20, "StuNo"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnrolDate", System.Data.SqlDbType.DateTime, 8, "EnrolDate"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GraduSchool", System.Data.SqlDbType.NVarChar, 50, "GraduSchool"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PreGraduCode", System.Data.SqlDbType.NVarChar, 30, "PreGraduCode"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PreFinCode", System.Data.SqlDbType.NVarChar, 30, "PreFinCode"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsLodger", System.Data.SqlDbType.Bit, 1, "IsLodger"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StrongSuit", System.Data.SqlDbType.NVarChar, 100, "StrongSuit"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnrolSco", System.Data.SqlDbType.Float, 8, "EnrolSco"));
			this.sqlUpdateCommandStuBase.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_StudentID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null));
			// 
			// daStuFinish
			// 
			this.daStuFinish.UpdateCommand = this.sqlUpdateCommandStuFinish;
			// 
			// sqlUpdateCommandStuFinish
			// 
			this.sqlUpdateCommandStuFinish.CommandText = "UPDATE Student SET ClassID = @ClassID, Name = @Name, StuNo = @StuNo, GraduCode =" +
				" @GraduCode, FinCode = @FinCode, PoliticsMark = @PoliticsMark, ChineseMark = @Ch" +
				"ineseMark, MathsMark = @MathsMark, ForeLangMark = @ForeLangMark, PhysicsMark = @" +
				"PhysicsMark, ChemistryMark = @ChemistryMark, BiologyMark = @BiologyMark, History" +
				"Mark = @HistoryMark, GeographyMark = @GeographyMark, MusicMark = @MusicMark, Art" +
				"Mark = @ArtMark, PEMark = @PEMark, SkillMark = @SkillMark, GraduMark = @GraduMar" +
				"k, GraduSco = @GraduSco, PromoType = @PromoType, PromoTo = @PromoTo, PromoSco = " +
				"@PromoSco, IsGraduated = @IsGraduated WHERE (StudentID = @Original_StudentID)";
			this.sqlUpdateCommandStuFinish.Connection = this.sqlConnection;
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClassID", System.Data.SqlDbType.Int, 4, "ClassID"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 20, "Name"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StuNo", System.Data.SqlDbType.NVarChar, 20, "StuNo"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GraduCode", System.Data.SqlDbType.NVarChar, 30, "GraduCode"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FinCode", System.Data.SqlDbType.NVarChar, 30, "FinCode"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliticsMark", System.Data.SqlDbType.Int, 4, "PoliticsMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChineseMark", System.Data.SqlDbType.Int, 4, "ChineseMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MathsMark", System.Data.SqlDbType.Int, 4, "MathsMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ForeLangMark", System.Data.SqlDbType.Int, 4, "ForeLangMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PhysicsMark", System.Data.SqlDbType.Int, 4, "PhysicsMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChemistryMark", System.Data.SqlDbType.Int, 4, "ChemistryMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BiologyMark", System.Data.SqlDbType.Int, 4, "BiologyMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HistoryMark", System.Data.SqlDbType.Int, 4, "HistoryMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GeographyMark", System.Data.SqlDbType.Int, 4, "GeographyMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MusicMark", System.Data.SqlDbType.Int, 4, "MusicMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ArtMark", System.Data.SqlDbType.Int, 4, "ArtMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PEMark", System.Data.SqlDbType.Int, 4, "PEMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SkillMark", System.Data.SqlDbType.Int, 4, "SkillMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GraduMark", System.Data.SqlDbType.Int, 4, "GraduMark"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GraduSco", System.Data.SqlDbType.Float, 8, "GraduSco"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PromoType", System.Data.SqlDbType.Int, 4, "PromoType"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PromoTo", System.Data.SqlDbType.NVarChar, 50, "PromoTo"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PromoSco", System.Data.SqlDbType.Float, 8, "PromoSco"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsGraduated", System.Data.SqlDbType.Bit, 1, "IsGraduated"));
			this.sqlUpdateCommandStuFinish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_StudentID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", System.Data.DataRowVersion.Original, null));
			// 
			// daResume
			// 
			this.daResume.DeleteCommand = this.sqlDeleteCommandResume;
			this.daResume.InsertCommand = this.sqlInsertCommandResume;
			this.daResume.UpdateCommand = this.sqlUpdateCommandResume;
			// 
			// sqlDeleteCommandResume
			// 
			this.sqlDeleteCommandResume.CommandText = "DELETE FROM Resume WHERE (ResumeID = @Original_ResumeID)";
			this.sqlDeleteCommandResume.Connection = this.sqlConnection;
			this.sqlDeleteCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ResumeID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ResumeID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommandResume
			// 
			this.sqlInsertCommandResume.CommandText = "INSERT INTO Resume (StudentID, BeginDate, EndDate, Unit, Position, AwardAndPunis" +
				"h, Attestor) VALUES (@StudentID, @BeginDate, @EndDate, @Unit, @Position, @AwardA" +
				"ndPunish, @Attestor)";
			this.sqlInsertCommandResume.Connection = this.sqlConnection;
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BeginDate", System.Data.SqlDbType.DateTime, 8, "BeginDate"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, "EndDate"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50, "Unit"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AwardAndPunish", System.Data.SqlDbType.NVarChar, 200, "AwardAndPunish"));
			this.sqlInsertCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Attestor", System.Data.SqlDbType.NVarChar, 20, "Attestor"));
			// 
			// sqlUpdateCommandResume
			// 
			this.sqlUpdateCommandResume.CommandText = "UPDATE Resume SET StudentID = @StudentID, BeginDate = @BeginDate, EndDate = @End" +
				"Date, Unit = @Unit, Position = @Position, AwardAndPunish = @AwardAndPunish, Atte" +
				"stor = @Attestor WHERE (ResumeID = @Original_ResumeID)";
			this.sqlUpdateCommandResume.Connection = this.sqlConnection;
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BeginDate", System.Data.SqlDbType.DateTime, 8, "BeginDate"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, "EndDate"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50, "Unit"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AwardAndPunish", System.Data.SqlDbType.NVarChar, 200, "AwardAndPunish"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Attestor", System.Data.SqlDbType.NVarChar, 20, "Attestor"));
			this.sqlUpdateCommandResume.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ResumeID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ResumeID", System.Data.DataRowVersion.Original, null));
			// 
			// daSocialRelation
			// 
			this.daSocialRelation.DeleteCommand = this.sqlDeleteCommandSocialRelation;
			this.daSocialRelation.InsertCommand = this.sqlInsertCommandSocialRelation;
			this.daSocialRelation.UpdateCommand = this.sqlUpdateCommandSocialRelation;
			// 
			// sqlDeleteCommandSocialRelation
			// 
			this.sqlDeleteCommandSocialRelation.CommandText = "DELETE FROM SocialRelation WHERE (SocialRelationID = @Original_SocialRelationID)";
			this.sqlDeleteCommandSocialRelation.Connection = this.sqlConnection;
			this.sqlDeleteCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SocialRelationID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SocialRelationID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommandSocialRelation
			// 
			this.sqlInsertCommandSocialRelation.CommandText = "INSERT INTO SocialRelation (StudentID, Name, Appellation, Age, Unit, Position, P" +
				"hone, PoliPresent, Income, Relation) VALUES (@StudentID, @Name, @Appellation, @A" +
				"ge, @Unit, @Position, @Phone, @PoliPresent, @Income, @Relation)";
			this.sqlInsertCommandSocialRelation.Connection = this.sqlConnection;
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 20, "Name"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Appellation", System.Data.SqlDbType.NVarChar, 10, "Appellation"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Age", System.Data.SqlDbType.Int, 4, "Age"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50, "Unit"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Phone", System.Data.SqlDbType.NVarChar, 20, "Phone"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliPresent", System.Data.SqlDbType.Int, 4, "PoliPresent"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Income", System.Data.SqlDbType.NVarChar, 20, "Income"));
			this.sqlInsertCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Relation", System.Data.SqlDbType.NVarChar, 50, "Relation"));
			// 
			// sqlUpdateCommandSocialRelation
			// 
			this.sqlUpdateCommandSocialRelation.CommandText = "UPDATE SocialRelation SET StudentID = @StudentID, Name = @Name, Appellation = @A" +
				"ppellation, Age = @Age, Unit = @Unit, Position = @Position, Phone = @Phone, Poli" +
				"Present = @PoliPresent, Income = @Income, Relation = @Relation WHERE (SocialRela" +
				"tionID = @Original_SocialRelationID)";
			this.sqlUpdateCommandSocialRelation.Connection = this.sqlConnection;
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 20, "Name"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Appellation", System.Data.SqlDbType.NVarChar, 10, "Appellation"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Age", System.Data.SqlDbType.Int, 4, "Age"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50, "Unit"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Phone", System.Data.SqlDbType.NVarChar, 20, "Phone"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliPresent", System.Data.SqlDbType.Int, 4, "PoliPresent"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Income", System.Data.SqlDbType.NVarChar, 20, "Income"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Relation", System.Data.SqlDbType.NVarChar, 50, "Relation"));
			this.sqlUpdateCommandSocialRelation.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SocialRelationID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SocialRelationID", System.Data.DataRowVersion.Original, null));
			// 
			// daAward
			// 
			this.daAward.DeleteCommand = this.sqlDeleteCommandAward;
			this.daAward.InsertCommand = this.sqlInsertCommandAward;
			this.daAward.UpdateCommand = this.sqlUpdateCommandAward;
			// 
			// sqlDeleteCommandAward
			// 
			this.sqlDeleteCommandAward.CommandText = "DELETE FROM Award WHERE (AwardID = @Original_AwardID)";
			this.sqlDeleteCommandAward.Connection = this.sqlConnection;
			this.sqlDeleteCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_AwardID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AwardID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommandAward
			// 
			this.sqlInsertCommandAward.CommandText = "INSERT INTO Award (StudentID, Date, Class, [Level], Content, Tutor) VALUES (@Stu" +
				"dentID, @Date, @Class, @Level, @Content, @Tutor)";
			this.sqlInsertCommandAward.Connection = this.sqlConnection;
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Class", System.Data.SqlDbType.Int, 4, "Class"));
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 4, "Level"));
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Content", System.Data.SqlDbType.NVarChar, 200, "Content"));
			this.sqlInsertCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Tutor", System.Data.SqlDbType.NVarChar, 20, "Tutor"));
			// 
			// sqlUpdateCommandAward
			// 
			this.sqlUpdateCommandAward.CommandText = "UPDATE Award SET StudentID = @StudentID, Date = @Date, Class = @Class, [Level] =" +
				" @Level, Content = @Content, Tutor = @Tutor WHERE (AwardID = @Original_AwardID)";
			this.sqlUpdateCommandAward.Connection = this.sqlConnection;
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Class", System.Data.SqlDbType.Int, 4, "Class"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 4, "Level"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Content", System.Data.SqlDbType.NVarChar, 200, "Content"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Tutor", System.Data.SqlDbType.NVarChar, 20, "Tutor"));
			this.sqlUpdateCommandAward.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_AwardID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AwardID", System.Data.DataRowVersion.Original, null));
			// 
			// daPunish
			// 
			this.daPunish.DeleteCommand = this.sqlDeleteCommandPunish;
			this.daPunish.InsertCommand = this.sqlInsertCommandPunish;
			this.daPunish.UpdateCommand = this.sqlUpdateCommandPunish;
			// 
			// sqlDeleteCommandPunish
			// 
			this.sqlDeleteCommandPunish.CommandText = "DELETE FROM Punish WHERE (PunishID = @Original_PunishID)";
			this.sqlDeleteCommandPunish.Connection = this.sqlConnection;
			this.sqlDeleteCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PunishID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PunishID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommandPunish
			// 
			this.sqlInsertCommandPunish.CommandText = "INSERT INTO Punish (StudentID, Date, [Level], Reason) VALUES (@StudentID, @Date," +
				" @Level, @Reason)";
			this.sqlInsertCommandPunish.Connection = this.sqlConnection;
			this.sqlInsertCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlInsertCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 4, "Level"));
			this.sqlInsertCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Reason", System.Data.SqlDbType.NVarChar, 200, "Reason"));
			// 
			// sqlUpdateCommandPunish
			// 
			this.sqlUpdateCommandPunish.CommandText = "UPDATE Punish SET StudentID = @StudentID, Date = @Date, [Level] = @Level, Reason" +
				" = @Reason WHERE (PunishID = @Original_PunishID)";
			this.sqlUpdateCommandPunish.Connection = this.sqlConnection;
			this.sqlUpdateCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlUpdateCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 4, "Level"));
			this.sqlUpdateCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Reason", System.Data.SqlDbType.NVarChar, 200, "Reason"));
			this.sqlUpdateCommandPunish.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PunishID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PunishID", System.Data.DataRowVersion.Original, null));
			// 
			// daSummary
			// 
			this.daSummary.DeleteCommand = this.sqlDeleteCommandSummary;
			this.daSummary.InsertCommand = this.sqlInsertCommandSummary;
			this.daSummary.UpdateCommand = this.sqlUpdateCommandSummary;
			// 
			// sqlDeleteCommandSummary
			// 
			this.sqlDeleteCommandSummary.CommandText = "DELETE FROM Summary WHERE (SummaryID = @Original_SummaryID)";
			this.sqlDeleteCommandSummary.Connection = this.sqlConnection;
			this.sqlDeleteCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SummaryID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SummaryID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommandSummary
			// 
			this.sqlInsertCommandSummary.CommandText = "INSERT INTO Summary (StudentID, TermID, ConductMark, PEMark, VisionMark, Politic" +
				"sSco, ChineseSco, MathsSco, ForeLangSco, PhysicsSco, ChemistrySco, BiologySco, H" +
				"istorySco, GeographySco, MusicSco, ArtSco, PESco, SkillSco, TotalSco, Position, " +
				"ExtrGroup, Comment, SickLeave, AffaLeave, Truancy, Late, LeaveEarly) VALUES (@St" +
				"udentID, @TermID, @ConductMark, @PEMark, @VisionMark, @PoliticsSco, @ChineseSco," +
				" @MathsSco, @ForeLangSco, @PhysicsSco, @ChemistrySco, @BiologySco, @HistorySco, " +
				"@GeographySco, @MusicSco, @ArtSco, @PESco, @SkillSco, @TotalSco, @Position, @Ext" +
				"rGroup, @Comment, @SickLeave, @AffaLeave, @Truancy, @Late, @LeaveEarly)";
			this.sqlInsertCommandSummary.Connection = this.sqlConnection;
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TermID", System.Data.SqlDbType.Int, 4, "TermID"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ConductMark", System.Data.SqlDbType.Int, 4, "ConductMark"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PEMark", System.Data.SqlDbType.Int, 4, "PEMark"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@VisionMark", System.Data.SqlDbType.Int, 4, "VisionMark"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliticsSco", System.Data.SqlDbType.Float, 8, "PoliticsSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChineseSco", System.Data.SqlDbType.Float, 8, "ChineseSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MathsSco", System.Data.SqlDbType.Float, 8, "MathsSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ForeLangSco", System.Data.SqlDbType.Float, 8, "ForeLangSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PhysicsSco", System.Data.SqlDbType.Float, 8, "PhysicsSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChemistrySco", System.Data.SqlDbType.Float, 8, "ChemistrySco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BiologySco", System.Data.SqlDbType.Float, 8, "BiologySco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HistorySco", System.Data.SqlDbType.Float, 8, "HistorySco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GeographySco", System.Data.SqlDbType.Float, 8, "GeographySco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MusicSco", System.Data.SqlDbType.Float, 8, "MusicSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ArtSco", System.Data.SqlDbType.Float, 8, "ArtSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PESco", System.Data.SqlDbType.Float, 8, "PESco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SkillSco", System.Data.SqlDbType.Float, 8, "SkillSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalSco", System.Data.SqlDbType.Float, 8, "TotalSco"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExtrGroup", System.Data.SqlDbType.NVarChar, 50, "ExtrGroup"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.NVarChar, 500, "Comment"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SickLeave", System.Data.SqlDbType.Int, 4, "SickLeave"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AffaLeave", System.Data.SqlDbType.Int, 4, "AffaLeave"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Truancy", System.Data.SqlDbType.Int, 4, "Truancy"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Late", System.Data.SqlDbType.Int, 4, "Late"));
			this.sqlInsertCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaveEarly", System.Data.SqlDbType.Int, 4, "LeaveEarly"));
			// 
			// sqlUpdateCommandSummary
			// 
			this.sqlUpdateCommandSummary.CommandText = "UPDATE Summary SET StudentID = @StudentID, TermID = @TermID, ConductMark = @Cond" +
				"uctMark, PEMark = @PEMark, VisionMark = @VisionMark, PoliticsSco = @PoliticsSco," +
				" ChineseSco = @ChineseSco, MathsSco = @MathsSco, ForeLangSco = @ForeLangSco, Phy" +
				"sicsSco = @PhysicsSco, ChemistrySco = @ChemistrySco, BiologySco = @BiologySco, H" +
				"istorySco = @HistorySco, GeographySco = @GeographySco, MusicSco = @MusicSco, Art" +
				"Sco = @ArtSco, PESco = @PESco, SkillSco = @SkillSco, TotalSco = @TotalSco, Posit" +
				"ion = @Position, ExtrGroup = @ExtrGroup, Comment = @Comment, SickLeave = @SickLe" +
				"ave, AffaLeave = @AffaLeave, Truancy = @Truancy, Late = @Late, LeaveEarly = @Lea" +
				"veEarly WHERE (SummaryID = @Original_SummaryID)";
			this.sqlUpdateCommandSummary.Connection = this.sqlConnection;
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StudentID", System.Data.SqlDbType.Int, 4, "StudentID"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TermID", System.Data.SqlDbType.Int, 4, "TermID"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ConductMark", System.Data.SqlDbType.Int, 4, "ConductMark"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PEMark", System.Data.SqlDbType.Int, 4, "PEMark"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@VisionMark", System.Data.SqlDbType.Int, 4, "VisionMark"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PoliticsSco", System.Data.SqlDbType.Float, 8, "PoliticsSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChineseSco", System.Data.SqlDbType.Float, 8, "ChineseSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MathsSco", System.Data.SqlDbType.Float, 8, "MathsSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ForeLangSco", System.Data.SqlDbType.Float, 8, "ForeLangSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PhysicsSco", System.Data.SqlDbType.Float, 8, "PhysicsSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ChemistrySco", System.Data.SqlDbType.Float, 8, "ChemistrySco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BiologySco", System.Data.SqlDbType.Float, 8, "BiologySco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HistorySco", System.Data.SqlDbType.Float, 8, "HistorySco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GeographySco", System.Data.SqlDbType.Float, 8, "GeographySco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MusicSco", System.Data.SqlDbType.Float, 8, "MusicSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ArtSco", System.Data.SqlDbType.Float, 8, "ArtSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PESco", System.Data.SqlDbType.Float, 8, "PESco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SkillSco", System.Data.SqlDbType.Float, 8, "SkillSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalSco", System.Data.SqlDbType.Float, 8, "TotalSco"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", System.Data.SqlDbType.NVarChar, 20, "Position"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExtrGroup", System.Data.SqlDbType.NVarChar, 50, "ExtrGroup"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.NVarChar, 500, "Comment"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SickLeave", System.Data.SqlDbType.Int, 4, "SickLeave"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AffaLeave", System.Data.SqlDbType.Int, 4, "AffaLeave"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Truancy", System.Data.SqlDbType.Int, 4, "Truancy"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Late", System.Data.SqlDbType.Int, 4, "Late"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaveEarly", System.Data.SqlDbType.Int, 4, "LeaveEarly"));
			this.sqlUpdateCommandSummary.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SummaryID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SummaryID", System.Data.DataRowVersion.Original, null));
			// 
			// ImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(784, 532);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.buttonUpdate,
																	  this.labelErrorText,
																	  this.labelErrorImg,
																	  this.labelModifyText,
																	  this.labelDeleteText,
																	  this.labelNewText,
																	  this.dataGridMain,
																	  this.comboBoxTableSelect,
																	  this.labelSelectTable,
																	  this.buttonOpenFile});
			this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "ImportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "档案导入工具";
			this.Load += new System.EventHandler(this.ImportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark023489)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPunishlevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark078)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAwardclass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPromotype)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewSex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPolipresent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAwardlevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewNation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark0278)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTerm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewResitype)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewMark01569)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewStudent)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
