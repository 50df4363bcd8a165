/*
 * Imports edited records from DiffGram XML files of three kinds into a SQL Server database over
 * one open connection. The constructor builds grid table styles for every table of every kind,
 * then opens the connection. The open button closes any current file, lets LoadFile try each
 * loader in turn until one accepts the file, and fills the table selector; picking a table counts
 * its added, deleted, modified and failed rows and binds a copy of it to the grid. The update
 * button sends the loaded dataset's changes through data adapters inside one transaction, then
 * accepts only the rows that succeeded and recounts. filetypeCurrent chooses which of the three
 * datasets each step works on, and the lookup DataViews shared by the combo columns are pointed at
 * the loaded file's tables on each load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Publisher
{
	public partial class ImportForm : System.Windows.Forms.Form
	{
		#region Control

        private Button buttonOpenFile;
        /// <summary>
        /// Its items are the table labels that FillSelectTableComboBox adds. TableSelect_Changed
        /// and GetCurrentTable compare the selected item against the same literals, so a label
        /// changed in only one of the three places stops that table from being shown or refreshed.
        /// </summary>
        private ComboBox comboBoxTableSelect;
        private Button buttonUpdate;
        /// <summary>
        /// Counter labels written by RefreshTableInfo and reset to zero by CloseFile.
        /// </summary>
        private Label labelNewText;
        private Label labelDeleteText;
        private Label labelModifyText;
        private Label labelErrorImg;
        private Label labelErrorText;
        /// <summary>
        /// Carries one DataGridTableStyle per table of all three file kinds, all added once by the
        /// constructor. The grid picks the style whose MappingName equals the bound table's name,
        /// which is why the loaders rename the tables to the same names the styles use.
        /// </summary>
        private DataGrid dataGridMain;
        private Label labelSelectTable;
        /// <summary>
        /// Its FileName is the path handed to LoadFile.
        /// </summary>
        private OpenFileDialog openFileDialog;

        #endregion

        #region Database

        /// <summary>
        /// Lookup views that feed the combo-box columns. Each style built in the constructor keeps
        /// a reference to its view, and each load later points the view at the matching lookup
        /// table of the file just read, so the same styles serve whichever file is open. The mark
        /// views also get a RowFilter at load time that limits which ids are offered.
        /// </summary>
        private DataView dataViewMark023489;
        private DataView dataViewPunishlevel;
        private DataView dataViewMark078;
        private DataView dataViewAwardclass;
        private DataView dataViewPromotype;
        private DataView dataViewSex;
        private DataView dataViewPolipresent;
        private DataView dataViewAwardlevel;
        private DataView dataViewNation;
        private DataView dataViewMark0278;
        private DataView dataViewTerm;
        private DataView dataViewResitype;
        private DataView dataViewMark01569;
        /// <summary>
        /// Hold the data of the loaded file; after a load only the one matching filetypeCurrent is
        /// non-null, and a failed load or CloseFile sets it back to null. The constructor briefly
        /// creates all three to read column properties for the grid styles.
        /// </summary>
        private dsStuBase dsStuBase;
        private dsStuFinish dsStuFinish;
        private dsStuAppraise dsStuAppraise;
        /// <summary>
        /// buttonUpdate_Click enlists the commands of these adapters in one transaction before each
        /// import. Among these fields, the StuBase and StuFinish adapters have only an update
        /// command.
        /// </summary>
        private SqlDataAdapter daSummary;
        private SqlCommand sqlDeleteCommandSummary;
        private SqlCommand sqlInsertCommandSummary;
        private SqlCommand sqlUpdateCommandSummary;
        private SqlDataAdapter daStuBase;
        private SqlCommand sqlUpdateCommandStuBase;
        private SqlDataAdapter daSocialRelation;
        private SqlCommand sqlDeleteCommandSocialRelation;
        private SqlCommand sqlInsertCommandSocialRelation;
        private SqlCommand sqlUpdateCommandSocialRelation;
        private SqlDataAdapter daStuAppraise;
        private SqlDataAdapter daAward;
        private SqlCommand sqlDeleteCommandAward;
        private SqlCommand sqlInsertCommandAward;
        private SqlCommand sqlUpdateCommandAward;
        private SqlDataAdapter daStuFinish;
        private SqlCommand sqlUpdateCommandStuFinish;
        private SqlDataAdapter daResume;
        private SqlCommand sqlDeleteCommandResume;
        private SqlCommand sqlInsertCommandResume;
        private SqlCommand sqlUpdateCommandResume;
        private SqlDataAdapter daPunish;
        private SqlCommand sqlDeleteCommandPunish;
        private SqlCommand sqlInsertCommandPunish;
        private SqlCommand sqlUpdateCommandPunish;
        /// <summary>
        /// Opened by the constructor and left open for the form's lifetime; buttonUpdate_Click
        /// starts its transaction on it without opening it first.
        /// </summary>
        private SqlConnection sqlConnection;
        /// <summary>
        /// Source of the student-name combo columns in the child tables: StudentBas for XBAS files
        /// and StudentApp for XAPP files. LoadXFINFile leaves it unchanged because the XFIN style
        /// has no StudentID column.
        /// </summary>
        private DataView dataViewStudent;
        #endregion

        #region Variable

        /// <summary>
        /// Which of the three datasets is live. UNKNOWN means no file is loaded: CloseFile disposes
        /// nothing, buttonUpdate_Click returns at once and GetCurrentTable returns null.
        /// </summary>
        private StuInfoFileType filetypeCurrent = StuInfoFileType.UNKNOWN;
        /// <summary>
        /// A copy of the selected table that the grid is bound to. RefreshTableInfo disposes the
        /// previous copy before making a new one, and Dispose releases the last one.
        /// </summary>
        private DataTable dataTableCurrent;

        /// <summary>
        /// Created once in LoadALLDataGridStyles and handed to every column of every style; the
        /// form owns them and disposes them in Dispose.
        /// </summary>
        private Brush backbrushModified;
        private Brush backbrushDeleted;
        private Brush backbrushInserted;
        private Brush forebrushDifferent;
        private Brush backbrushDifferent;

        private System.ComponentModel.Container components = null;
        #endregion

        #region Init

        /// <summary>
        /// The connection string is stored and the connection opened here, so an unreachable server
        /// makes the constructor throw after the grid styles are already built.
        /// </summary>
        public ImportForm(string connectionString)
		{
			InitializeComponent();

            // Runs after InitializeComponent because the style methods use dataGridMain,
            // BindingContext and the lookup DataViews.
            LoadALLDataGridStyles();
            sqlConnection.ConnectionString = connectionString;
            sqlConnection.Open();
		}

        #endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only when disposing is true. Any of these fields may
			// be null here (no file loaded, no table selected yet, or a load that failed), hence
			// the null-conditional calls.
			if( disposing )
			{
                dataTableCurrent?.Dispose();
                dsStuFinish?.Dispose();
                dsStuBase?.Dispose();
                dsStuAppraise?.Dispose();
                backbrushModified?.Dispose();
                backbrushDeleted?.Dispose();
                backbrushInserted?.Dispose();
                forebrushDifferent?.Dispose();
                backbrushDifferent?.Dispose();
                components?.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Detects the file kind by trial. The XBAS loader runs first, and any exception from it,
        /// whether from ReadXml or from the FileType check, hands the file to the XFIN loader, then
        /// to the XAPP loader. Each loader disposes its own dataset and resets filetypeCurrent
        /// before rethrowing, so a failed attempt leaves nothing behind for the next one.
        /// </summary>
        private void LoadFile(string filePath)
        {
            try
            {
                LoadXBASFile(filePath);
            }
            catch
            {
                try
                {
                    LoadXFINFile(filePath);
                }
                catch
                {
                    try
                    {
                        LoadXAPPFile(filePath);
                    }
                    catch
                    {
                        // Reached only when all three loaders failed. The message is shown here
                        // and the XAPP loader's exception is rethrown; buttonOpenFile_Click
                        // catches it, and filetypeCurrent stays UNKNOWN.
                        MessageBox.Show("错误的文件格式或文件已经遭到破坏。",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                }
            }
        }

		#region File

		/// <summary>
		/// Reads the file into a fresh typed dataset and keeps it only if the first row of its
		/// FileInfo table names the basic-information file type. On success the tables get the
		/// names the grid styles map to, the lookup views point at this file's tables and
		/// filetypeCurrent becomes XBAS.
		/// </summary>
		private void LoadXBASFile(string filePath)
        {
            try
            {
                dsStuBase = new dsStuBase();
                // DiffGram mode restores each row's state and original values, so the Added,
                // Deleted and Modified rows that RefreshTableInfo counts and the adapters send
                // come from the file itself. The typed dataset supplies the schema this mode
                // needs.
                dsStuBase.ReadXml(filePath, XmlReadMode.DiffGram);
                // A missing FileInfo table or an empty one throws here as well (null reference or
                // index out of range), and the catch handles that the same as a wrong type string.
                if (dsStuBase.Tables["FileInfo"].Rows[0]["FileType"].ToString() != "Student Basic Infomation XML File")
                {
                    // The bare exception serves to reach the catch below, which disposes the
                    // dataset and lets LoadFile try the next kind.
                    throw new Exception();
                }
                // These names must equal the MappingName of the styles from
                // LoadXBASDataGridStyles, because the grid binds to copies that keep the table
                // name.
                dsStuBase.Class.TableName = "班级";
                dsStuBase.StudentBas.TableName = "学生基本资料";
                dsStuBase.SocialRelation.TableName = "家庭成员";
                dsStuBase.Resume.TableName = "简历";
                dsStuBase.Relations["ClassStudent"].RelationName = "学生";
                dsStuBase.Relations["StudentSocialRelation"].RelationName = "家庭成员";
                dsStuBase.Relations["StudentResume"].RelationName = "简历";
                // Repoints the shared lookup views; the combo columns built in the constructor
                // read their items through them.
                dataViewSex.Table = dsStuBase.sex;
                dataViewNation.Table = dsStuBase.nation;
                dataViewResitype.Table = dsStuBase.resitype;
                dataViewPolipresent.Table = dsStuBase.polipresent;
                dataViewStudent.Table = dsStuBase.StudentBas;
                // Set last, so it names XBAS only when every step above succeeded.
                filetypeCurrent = StuInfoFileType.XBAS;
            }
            catch
            {
                // Disposes the half-loaded dataset and clears the field and the file type, so
                // nothing of this attempt remains when LoadFile moves on or the exception reaches
                // buttonOpenFile_Click.
                dsStuBase?.Dispose();
                dsStuBase = null;
                filetypeCurrent = StuInfoFileType.UNKNOWN;
                throw;
            }
        }

        /// <summary>
        /// Same scheme as LoadXBASFile for the finish-information file type: read as DiffGram,
        /// check the FileType string, rename the tables, then point the mark and promotion lookup
        /// views at this file.
        /// </summary>
        private void LoadXFINFile(string filePath)
        {
            try
            {
                dsStuFinish = new dsStuFinish();
                dsStuFinish.ReadXml(filePath, XmlReadMode.DiffGram);
                if (dsStuFinish.Tables["FileInfo"].Rows[0]["FileType"].ToString() != "Student Finish Infomation XML File")
                {
                    throw new Exception();
                }
                dsStuFinish.Class.TableName = "班级";
                dsStuFinish.StudentFin.TableName = "学生完成资料";
                dsStuFinish.Relations["ClassStudent"].RelationName = "学生";
                // All three mark views share this file's mark table and differ only by the filters
                // set below.
                dataViewMark078.Table = dsStuFinish.mark;
                dataViewMark0278.Table = dsStuFinish.mark;
                dataViewMark01569.Table = dsStuFinish.mark;
                dataViewPromotype.Table = dsStuFinish.promotype;
                // Each filter keeps only the rows whose id is in the list; a combo column bound to
                // dataViewMark078 therefore offers the rows with ids 0, 7 and 8 and no others.
                dataViewMark078.RowFilter = "id IN (0,7,8)";
                dataViewMark0278.RowFilter = "id IN (0,2,7,8)";
                dataViewMark01569.RowFilter = "id IN (0,1,5,6,9)";
                filetypeCurrent = StuInfoFileType.XFIN;
            }
            catch
            {
                // Same cleanup as in LoadXBASFile: the partial dataset is released before the next
                // loader runs.
                dsStuFinish?.Dispose();
                dsStuFinish = null;
                filetypeCurrent = StuInfoFileType.UNKNOWN;
                throw;
            }
        }

        /// <summary>
        /// Same scheme for the appraisal file type, with more tables and lookups. dataViewMark078
        /// is shared with the XFIN file, so whichever of the two loaded last sets its table; its
        /// filter is set again here together with that table.
        /// </summary>
        private void LoadXAPPFile(string filePath)
        {
            try
            {
                dsStuAppraise = new dsStuAppraise();
                dsStuAppraise.ReadXml(filePath, XmlReadMode.DiffGram);
                if (dsStuAppraise.Tables["FileInfo"].Rows[0]["FileType"].ToString() != "Student Appraise Infomation XML File")
                {
                    throw new Exception();
                }
                dsStuAppraise.Class.TableName = "班级";
                dsStuAppraise.StudentApp.TableName = "学生评价资料";
                dsStuAppraise.Summary.TableName = "学期总结";
                dsStuAppraise.Punish.TableName = "处分记录";
                dsStuAppraise.Award.TableName = "获奖记录";
                dsStuAppraise.Relations["ClassStudent"].RelationName = "学生";
                dsStuAppraise.Relations["StudentSummary"].RelationName = "学期总结";
                dsStuAppraise.Relations["StudentPunish"].RelationName = "处分记录";
                dsStuAppraise.Relations["StudentAward"].RelationName = "获奖记录";
                dataViewMark078.Table = dsStuAppraise.mark;
                dataViewMark023489.Table = dsStuAppraise.mark;
                // The term, punishment level, award class and award level lookups come only from
                // appraisal files.
                dataViewTerm.Table = dsStuAppraise.Term;
                dataViewPunishlevel.Table = dsStuAppraise.punishlevel;
                dataViewAwardclass.Table = dsStuAppraise.awardclass;
                dataViewAwardlevel.Table = dsStuAppraise.awardlevel;
                // The Summary, Punish and Award styles show the student's name through this view,
                // keyed on StudentID.
                dataViewStudent.Table = dsStuAppraise.StudentApp;
                dataViewMark078.RowFilter = "id IN (0,7,8)";
                // Six ids are kept here, 0, 2, 3, 4, 8 and 9; the summary style uses this view for
                // its PEMark column.
                dataViewMark023489.RowFilter = "id IN (0,2,3,4,8,9)";
                filetypeCurrent = StuInfoFileType.XAPP;
            }
            catch
            {
                dsStuAppraise?.Dispose();
                dsStuAppraise = null;
                filetypeCurrent = StuInfoFileType.UNKNOWN;
                throw;
            }
        }

        /// <summary>
        /// Undoes a load before the next one: unbinds the grid, disposes only the dataset named by
        /// filetypeCurrent, and resets the selector and the four counters. With UNKNOWN nothing is
        /// disposed, which is the case on the first open and after a failed one.
        /// </summary>
        private void CloseFile()
        {
            // Unbinding first leaves the grid empty while no file is loaded; the old copy in
            // dataTableCurrent is released later by RefreshTableInfo or Dispose.
            dataGridMain.SetDataBinding(null, "");
            // Each case disposes the dataset that the last successful load kept; the other two
            // fields are already null at this point.
            switch (filetypeCurrent)
            {
                case StuInfoFileType.XBAS:
                    dsStuBase.Dispose();
                    dsStuBase = null;
                    break;
                case StuInfoFileType.XFIN:
                    dsStuFinish.Dispose();
                    dsStuFinish = null;
                    break;
                case StuInfoFileType.XAPP:
                    dsStuAppraise.Dispose();
                    dsStuAppraise = null;
                    break;
                default:
                    break;
            }
            filetypeCurrent = StuInfoFileType.UNKNOWN;
            // Cleared because FillSelectTableComboBox only appends; without this each open would
            // add the labels again after the old ones.
            comboBoxTableSelect.Items.Clear();
            // The labels go back to zero counts to match the empty grid.
            labelNewText.Text = "新加0行";
            labelDeleteText.Text = "删除0行";
            labelModifyText.Text = "修改0行";
            labelErrorText.Text = "导入失败0行";
        }

		#endregion

		#region DataGridTableStyles

        /// <summary>
        /// Builds every table style once. The style methods read column properties through
        /// BindingContext on real typed tables, so all three datasets are created here just for
        /// that and disposed again, leaving the fields null as CloseFile and LoadFile expect.
        /// </summary>
        private void LoadALLDataGridStyles()
        {
            // All three are needed at once because each of the three style methods below reads
            // from one of them.
            dsStuFinish = new dsStuFinish();
            dsStuBase = new dsStuBase();
            dsStuAppraise = new dsStuAppraise();

            // The five brushes are shared by every column: modified, deleted and inserted rows get
            // the three back brushes, and the last pair is given to each column as its "different"
            // fore and back brushes.
            backbrushModified = new SolidBrush(Color.Bisque);
            backbrushDeleted = new SolidBrush(Color.LightBlue);
            backbrushInserted = new SolidBrush(Color.LightGreen);
            forebrushDifferent = new SolidBrush(Color.White);
            backbrushDifferent = new SolidBrush(Color.LightCoral);

            // Styles for all three kinds go into the one grid; at any time only the style whose
            // MappingName matches the bound table applies.
            LoadXFINDataGridStyles();
            LoadXBASDataGridStyles();
            LoadXAPPDataGridStyles();

            // Disposed and nulled so no dataset outlives the constructor; filetypeCurrent is still
            // UNKNOWN here.
            dsStuFinish.Dispose();
            dsStuBase.Dispose();
            dsStuAppraise.Dispose();
            dsStuFinish = null;
            dsStuBase = null;
            dsStuAppraise = null;
        }

        /// <summary>
        /// Adds three table styles, for StudentBas, SocialRelation and Resume, each listing its
        /// columns in display order. Text and check-box columns are built from the table's property
        /// descriptor; lookup columns are combo-box columns that store an id and show the text of
        /// the matching lookup row.
        /// </summary>
        private void LoadXBASDataGridStyles()
        {
            DataGridTableStyle dgts;
            DataGridTextBoxColumnEx dgtbc;
            DataGridBoolColumnEx dgbc;
            DataGridComboBoxColumnStyleEx dgcbc;
            PropertyDescriptorCollection pdc;

            // Property descriptors of the typed table's columns; the text and check-box column
            // constructors take one each. A column name missing from the table gives a null
            // descriptor.
            pdc = BindingContext[dsStuBase.StudentBas].GetItemProperties();
            dgts = new DataGridTableStyle();
            // Matches the name LoadXBASFile gives this table.
            dgts.MappingName = "学生基本资料";
            // Each text column gets its descriptor and the same MappingName; SetBackBrush and
            // SetDiffBrush run on every column before it is added.
            dgtbc = new DataGridTextBoxColumnEx(pdc["StuNo"]);
            dgtbc.MappingName = "StuNo";
            dgtbc.HeaderText = "学号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Name"]);
            dgtbc.MappingName = "Name";
            dgtbc.HeaderText = "姓名";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PreName"]);
            dgtbc.MappingName = "PreName";
            dgtbc.HeaderText = "曾用名";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            // Stores the id and shows the matching text from dataViewSex. NullText set to an empty
            // string shows DBNull as a blank cell instead of the grid's default null text.
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "Sex";
            dgcbc.HeaderText = "性别";
            dgcbc.DataSource = dataViewSex;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Birthday"]);
            dgtbc.MappingName = "Birthday";
            dgtbc.HeaderText = "出生日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgbc = new DataGridBoolColumnEx(pdc["IsDeformity"]);
            dgbc.MappingName = "IsDeformity";
            dgbc.HeaderText = "残疾";
            // With AllowNull false a click only toggles between true and false, never back to
            // DBNull.
            dgbc.AllowNull = false;
            SetBackBrush(dgbc);
            SetDiffBrush(dgbc);
            dgts.GridColumnStyles.Add(dgbc);
            dgbc = new DataGridBoolColumnEx(pdc["IsPoor"]);
            dgbc.MappingName = "IsPoor";
            dgbc.HeaderText = "贫困";
            dgbc.AllowNull = false;
            SetBackBrush(dgbc);
            SetDiffBrush(dgbc);
            dgts.GridColumnStyles.Add(dgbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["IDCard"]);
            dgtbc.MappingName = "IDCard";
            dgtbc.HeaderText = "身份证号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            // Nation, ResiType and PoliPresent follow the same id and text pattern against their
            // own lookup views.
            dgcbc.MappingName = "Nation";
            dgcbc.HeaderText = "民族";
            dgcbc.DataSource = dataViewNation;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["NativePlace"]);
            dgtbc.MappingName = "NativePlace";
            dgtbc.HeaderText = "籍贯";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ResiType";
            dgcbc.HeaderText = "户口类别";
            dgcbc.DataSource = dataViewResitype;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ResiAddr"]);
            dgtbc.MappingName = "ResiAddr";
            dgtbc.HeaderText = "户口所在";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["HomePhone"]);
            dgtbc.MappingName = "HomePhone";
            dgtbc.HeaderText = "住宅电话";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["HomeAddr"]);
            dgtbc.MappingName = "HomeAddr";
            dgtbc.HeaderText = "家庭住址";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PostCode"]);
            dgtbc.MappingName = "PostCode";
            dgtbc.HeaderText = "邮政编码";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["FamilyOrigin"]);
            dgtbc.MappingName = "FamilyOrigin";
            dgtbc.HeaderText = "家庭出身";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PoliType"]);
            dgtbc.MappingName = "PoliType";
            dgtbc.HeaderText = "本人成分";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PoliPresent";
            dgcbc.HeaderText = "政治面貌";
            dgcbc.DataSource = dataViewPolipresent;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["SpecExplain"]);
            dgtbc.MappingName = "SpecExplain";
            dgtbc.HeaderText = "特殊说明";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["YLState"]);
            dgtbc.MappingName = "YLState";
            dgtbc.HeaderText = "入团情况";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["EnrolDate"]);
            dgtbc.MappingName = "EnrolDate";
            dgtbc.HeaderText = "入校日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["GraduSchool"]);
            dgtbc.MappingName = "GraduSchool";
            dgtbc.HeaderText = "毕业学校";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PreGraduCode"]);
            dgtbc.MappingName = "PreGraduCode";
            dgtbc.HeaderText = "原毕业证号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PreFinCode"]);
            dgtbc.MappingName = "PreFinCode";
            dgtbc.HeaderText = "原完成证号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgbc = new DataGridBoolColumnEx(pdc["IsLodger"]);
            dgbc.MappingName = "IsLodger";
            dgbc.HeaderText = "借读";
            dgbc.AllowNull = false;
            SetBackBrush(dgbc);
            SetDiffBrush(dgbc);
            dgts.GridColumnStyles.Add(dgbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["StrongSuit"]);
            dgtbc.MappingName = "StrongSuit";
            dgtbc.HeaderText = "特长";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["EnrolSco"]);
            dgtbc.MappingName = "EnrolSco";
            dgtbc.HeaderText = "入校分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            // Each style is added after all its columns, so the column order above is the grid's
            // left-to-right order.
            dataGridMain.TableStyles.Add(dgts);

            dgts = new DataGridTableStyle();
            // Descriptors are read again for each table because the column names differ from one
            // table to the next.
            pdc = BindingContext[dsStuBase.SocialRelation].GetItemProperties();
            dgts.MappingName = "家庭成员";
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "StudentID";
            dgcbc.HeaderText = "学生姓名";
            // dataViewStudent has no table until a file is loaded; LoadXBASFile points it at
            // StudentBas so this column shows a student's name for each StudentID.
            dgcbc.DataSource = dataViewStudent;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "StudentID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Name"]);
            dgtbc.MappingName = "Name";
            dgtbc.HeaderText = "姓名";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Appellation"]);
            dgtbc.MappingName = "Appellation";
            dgtbc.HeaderText = "称谓";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Age"]);
            dgtbc.MappingName = "Age";
            dgtbc.HeaderText = "年龄";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Unit"]);
            dgtbc.MappingName = "Unit";
            dgtbc.HeaderText = "工作单位";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Position"]);
            dgtbc.MappingName = "Position";
            dgtbc.HeaderText = "职务";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Phone"]);
            dgtbc.MappingName = "Phone";
            dgtbc.HeaderText = "电话";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            // Reuses dataViewPolipresent, so this table and the basic table pick from the same
            // lookup list.
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PoliPresent";
            dgcbc.HeaderText = "政治面貌";
            dgcbc.DataSource = dataViewPolipresent;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Income"]);
            dgtbc.MappingName = "Income";
            dgtbc.HeaderText = "经济收入";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Relation"]);
            dgtbc.MappingName = "Relation";
            dgtbc.HeaderText = "关系如何";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);

            dgts = new DataGridTableStyle();
            pdc = BindingContext[dsStuBase.Resume].GetItemProperties();
            dgts.MappingName = "简历";
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "StudentID";
            dgcbc.HeaderText = "学生姓名";
            dgcbc.DataSource = dataViewStudent;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "StudentID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["BeginDate"]);
            dgtbc.MappingName = "BeginDate";
            dgtbc.HeaderText = "开始日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["EndDate"]);
            dgtbc.MappingName = "EndDate";
            dgtbc.HeaderText = "终止日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Unit"]);
            dgtbc.MappingName = "Unit";
            dgtbc.HeaderText = "就读学校";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Position"]);
            dgtbc.MappingName = "Position";
            dgtbc.HeaderText = "职务";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["AwardAndPunish"]);
            dgtbc.MappingName = "AwardAndPunish";
            dgtbc.HeaderText = "奖惩说明";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Attestor"]);
            dgtbc.MappingName = "Attestor";
            dgtbc.HeaderText = "证明人";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);
        }

        /// <summary>
        /// Builds the single style for StudentFin. Most mark columns use dataViewMark078; PEMark
        /// uses dataViewMark0278 and GraduMark uses dataViewMark01569, so each column offers only
        /// the ids its view keeps.
        /// </summary>
        private void LoadXFINDataGridStyles()
        {
            DataGridTableStyle dgts;
            DataGridTextBoxColumnEx dgtbc;
            DataGridBoolColumnEx dgbc;
            DataGridComboBoxColumnStyleEx dgcbc;
            PropertyDescriptorCollection pdc;

            // Descriptors of StudentFin, used only by the text and check-box columns; the mark
            // columns are combo columns and take none.
            pdc = BindingContext[dsStuFinish.StudentFin].GetItemProperties();
            dgts = new DataGridTableStyle();
            dgts.MappingName = "学生完成资料";
            dgtbc = new DataGridTextBoxColumnEx(pdc["StuNo"]);
            dgtbc.MappingName = "StuNo";
            dgtbc.HeaderText = "学号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Name"]);
            dgtbc.MappingName = "Name";
            dgtbc.HeaderText = "姓名";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            // IsGraduated is the only check-box column in this style.
            dgbc = new DataGridBoolColumnEx(pdc["IsGraduated"]);
            dgbc.MappingName = "IsGraduated";
            dgbc.HeaderText = "已毕业";
            dgbc.AllowNull = false;
            SetBackBrush(dgbc);
            SetDiffBrush(dgbc);
            dgts.GridColumnStyles.Add(dgbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["GraduCode"]);
            dgtbc.MappingName = "GraduCode";
            dgtbc.HeaderText = "毕业证号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["FinCode"]);
            dgtbc.MappingName = "FinCode";
            dgtbc.HeaderText = "完成证号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PoliticsMark";
            dgcbc.HeaderText = "政治/品德";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ChineseMark";
            dgcbc.HeaderText = "语文成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "MathsMark";
            dgcbc.HeaderText = "数学成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ForeLangMark";
            dgcbc.HeaderText = "外语成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PhysicsMark";
            dgcbc.HeaderText = "物理成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ChemistryMark";
            dgcbc.HeaderText = "化学成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "BiologyMark";
            dgcbc.HeaderText = "生物成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "HistoryMark";
            dgcbc.HeaderText = "历史成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "GeographyMark";
            dgcbc.HeaderText = "地理成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "MusicMark";
            dgcbc.HeaderText = "音乐成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ArtMark";
            dgcbc.HeaderText = "美术成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PEMark";
            dgcbc.HeaderText = "体育成绩";
            // The PE mark is the only one here whose list also includes id 2, through
            // dataViewMark0278.
            dgcbc.DataSource = dataViewMark0278;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "SkillMark";
            dgcbc.HeaderText = "劳技/劳动";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "GraduMark";
            dgcbc.HeaderText = "毕业成绩";
            // The graduation mark uses the third filter, ids 0, 1, 5, 6 and 9.
            dgcbc.DataSource = dataViewMark01569;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["GraduSco"]);
            dgtbc.MappingName = "GraduSco";
            dgtbc.HeaderText = "毕业分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PromoType";
            dgcbc.HeaderText = "升学类型";
            dgcbc.DataSource = dataViewPromotype;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PromoTo"]);
            dgtbc.MappingName = "PromoTo";
            dgtbc.HeaderText = "升学去向";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PromoSco"]);
            dgtbc.MappingName = "PromoSco";
            dgtbc.HeaderText = "升学分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);
        }

        /// <summary>
        /// Builds styles for StudentApp, Summary, Punish and Award. StudentApp shows only number
        /// and name; Summary carries the marks, scores and attendance counts; the two record tables
        /// use lookups for their level and class.
        /// </summary>
        private void LoadXAPPDataGridStyles()
        {
            DataGridTableStyle dgts;
            DataGridTextBoxColumnEx dgtbc;
            DataGridComboBoxColumnStyleEx dgcbc;
            PropertyDescriptorCollection pdc;

            pdc = BindingContext[dsStuAppraise.StudentApp].GetItemProperties();
            dgts = new DataGridTableStyle();
            dgts.MappingName = "学生评价资料";
            dgtbc = new DataGridTextBoxColumnEx(pdc["StuNo"]);
            dgtbc.MappingName = "StuNo";
            dgtbc.HeaderText = "学号";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Name"]);
            dgtbc.MappingName = "Name";
            dgtbc.HeaderText = "姓名";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);

            dgts = new DataGridTableStyle();
            // The summary style holds most of the appraisal columns: lookup marks, numeric scores,
            // text fields and attendance counts.
            pdc = BindingContext[dsStuAppraise.Summary].GetItemProperties();
            dgts.MappingName = "学期总结";
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "StudentID";
            dgcbc.HeaderText = "学生姓名";
            dgcbc.DataSource = dataViewStudent;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "StudentID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "TermID";
            dgcbc.HeaderText = "学期";
            // Terms are looked up by TermID and shown by Name, unlike the id and text pairs of the
            // other lookups.
            dgcbc.DataSource = dataViewTerm;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "TermID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "ConductMark";
            dgcbc.HeaderText = "品行成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "PEMark";
            dgcbc.HeaderText = "体育成绩";
            // PEMark here uses dataViewMark023489, while the other summary marks use
            // dataViewMark078.
            dgcbc.DataSource = dataViewMark023489;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "VisionMark";
            dgcbc.HeaderText = "视力成绩";
            dgcbc.DataSource = dataViewMark078;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            // From here on the scores are plain text columns, unlike the mark columns above, which
            // pick from lookups.
            dgtbc = new DataGridTextBoxColumnEx(pdc["PoliticsSco"]);
            dgtbc.MappingName = "PoliticsSco";
            dgtbc.HeaderText = "政治/品德";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ChineseSco"]);
            dgtbc.MappingName = "ChineseSco";
            dgtbc.HeaderText = "语文分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["MathsSco"]);
            dgtbc.MappingName = "MathsSco";
            dgtbc.HeaderText = "数学分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ForeLangSco"]);
            dgtbc.MappingName = "ForeLangSco";
            dgtbc.HeaderText = "外语分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PhysicsSco"]);
            dgtbc.MappingName = "PhysicsSco";
            dgtbc.HeaderText = "物理分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ChemistrySco"]);
            dgtbc.MappingName = "ChemistrySco";
            dgtbc.HeaderText = "化学分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["BiologySco"]);
            dgtbc.MappingName = "BiologySco";
            dgtbc.HeaderText = "生物分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["HistorySco"]);
            dgtbc.MappingName = "HistorySco";
            dgtbc.HeaderText = "历史分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["GeographySco"]);
            dgtbc.MappingName = "GeographySco";
            dgtbc.HeaderText = "地理分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["MusicSco"]);
            dgtbc.MappingName = "MusicSco";
            dgtbc.HeaderText = "音乐分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ArtSco"]);
            dgtbc.MappingName = "ArtSco";
            dgtbc.HeaderText = "美术分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["PESco"]);
            dgtbc.MappingName = "PESco";
            dgtbc.HeaderText = "体育分数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["SkillSco"]);
            dgtbc.MappingName = "SkillSco";
            dgtbc.HeaderText = "劳技/劳动";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["TotalSco"]);
            dgtbc.MappingName = "TotalSco";
            dgtbc.HeaderText = "总分";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Position"]);
            dgtbc.MappingName = "Position";
            dgtbc.HeaderText = "职务";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["ExtrGroup"]);
            dgtbc.MappingName = "ExtrGroup";
            dgtbc.HeaderText = "课外小组";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Comment"]);
            dgtbc.MappingName = "Comment";
            dgtbc.HeaderText = "评语";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["SickLeave"]);
            dgtbc.MappingName = "SickLeave";
            dgtbc.HeaderText = "病假次数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["AffaLeave"]);
            dgtbc.MappingName = "AffaLeave";
            dgtbc.HeaderText = "事假次数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Truancy"]);
            dgtbc.MappingName = "Truancy";
            dgtbc.HeaderText = "旷课次数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Late"]);
            dgtbc.MappingName = "Late";
            dgtbc.HeaderText = "迟到次数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["LeaveEarly"]);
            dgtbc.MappingName = "LeaveEarly";
            dgtbc.HeaderText = "早退次数";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);

            dgts = new DataGridTableStyle();
            pdc = BindingContext[dsStuAppraise.Punish].GetItemProperties();
            dgts.MappingName = "处分记录";
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "StudentID";
            dgcbc.HeaderText = "学生姓名";
            dgcbc.DataSource = dataViewStudent;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "StudentID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Date"]);
            dgtbc.MappingName = "Date";
            dgtbc.HeaderText = "处分日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "Level";
            dgcbc.HeaderText = "处分方式";
            // The punishment level is chosen by id from dataViewPunishlevel.
            dgcbc.DataSource = dataViewPunishlevel;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Reason"]);
            dgtbc.MappingName = "Reason";
            dgtbc.HeaderText = "处分原因";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);

            // MappingName is the name LoadXAPPFile gives the Award table, while the selector lists
            // this table under a different label; the grid matches on the table name, not on the
            // selector text.
            dgts = new DataGridTableStyle();
            pdc = BindingContext[dsStuAppraise.Award].GetItemProperties();
            dgts.MappingName = "获奖记录";
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "StudentID";
            dgcbc.HeaderText = "学生姓名";
            dgcbc.DataSource = dataViewStudent;
            dgcbc.DisplayMember = "Name";
            dgcbc.ValueMember = "StudentID";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Date"]);
            dgtbc.MappingName = "Date";
            dgtbc.HeaderText = "获奖日期";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "Class";
            dgcbc.HeaderText = "获奖类别";
            // Award class and award level come from two separate lookup views.
            dgcbc.DataSource = dataViewAwardclass;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgcbc = new DataGridComboBoxColumnStyleEx();
            dgcbc.MappingName = "Level";
            dgcbc.HeaderText = "获奖级别";
            dgcbc.DataSource = dataViewAwardlevel;
            dgcbc.DisplayMember = "text";
            dgcbc.ValueMember = "id";
            dgcbc.NullText = "";
            SetBackBrush(dgcbc);
            SetDiffBrush(dgcbc);
            dgts.GridColumnStyles.Add(dgcbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Content"]);
            dgtbc.MappingName = "Content";
            dgtbc.HeaderText = "简要说明";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dgtbc = new DataGridTextBoxColumnEx(pdc["Tutor"]);
            dgtbc.MappingName = "Tutor";
            dgtbc.HeaderText = "辅导老师";
            SetBackBrush(dgtbc);
            SetDiffBrush(dgtbc);
            dgts.GridColumnStyles.Add(dgtbc);
            dataGridMain.TableStyles.Add(dgts);
        }

        /// <summary>
        /// Gives the column the form's shared row-state brushes. The three overloads have identical
        /// bodies, one per column class.
        /// </summary>
        private void SetBackBrush(DataGridBoolColumnEx col)
        {
            col.BackBrushModified = this.backbrushModified;
            col.BackBrushInserted = this.backbrushInserted;
            col.BackBrushDeleted = this.backbrushDeleted;
        }

        private void SetBackBrush(DataGridTextBoxColumnEx col)
        {
            col.BackBrushModified = this.backbrushModified;
            col.BackBrushInserted = this.backbrushInserted;
            col.BackBrushDeleted = this.backbrushDeleted;
        }

        private void SetBackBrush(DataGridComboBoxColumnStyleEx col)
        {
            col.BackBrushModified = this.backbrushModified;
            col.BackBrushInserted = this.backbrushInserted;
            col.BackBrushDeleted = this.backbrushDeleted;
        }

        /// <summary>
        /// Gives the column the shared pair of "different" brushes; like SetBackBrush, there is one
        /// overload per column class.
        /// </summary>
        private void SetDiffBrush(DataGridBoolColumnEx col)
        {
            col.ForeBrushDifferent = this.forebrushDifferent;
            col.BackBrushDifferent = this.backbrushDifferent;
        }

        private void SetDiffBrush(DataGridTextBoxColumnEx col)
        {
            col.ForeBrushDifferent = this.forebrushDifferent;
            col.BackBrushDifferent = this.backbrushDifferent;
        }

        private void SetDiffBrush(DataGridComboBoxColumnStyleEx col)
        {
            col.ForeBrushDifferent = this.forebrushDifferent;
            col.BackBrushDifferent = this.backbrushDifferent;
        }

		#endregion

		#region Event Handler

        /// <summary>
        /// Opens the file chosen in the dialog. Order matters: CloseFile clears the old dataset and
        /// selector before LoadFile replaces the dataset, then the selector is filled for the new
        /// filetypeCurrent and its first item is selected.
        /// </summary>
        private void buttonOpenFile_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A failed load has already been reported by LoadFile, so the exception ends here;
                // the form is left with no file, filetypeCurrent UNKNOWN and an empty selector.
                try
                {
                    CloseFile();
                    LoadFile(openFileDialog.FileName);
                    FillSelectTableComboBox();
                    // Selecting index 0 raises SelectedIndexChanged. The item list is not empty
                    // here, because LoadFile threw if no kind matched.
                    comboBoxTableSelect.SelectedIndex = 0;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the loaded dataset's changes in one SQL transaction. Each branch lets failing
        /// rows be marked instead of aborting, keeps changes unaccepted, enlists every command,
        /// runs the adapters, commits, then accepts only rows without errors and recounts the
        /// selected table.
        /// </summary>
        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            // No file loaded: there is nothing to send, and no transaction is started.
            if (filetypeCurrent == StuInfoFileType.UNKNOWN)
            {
                return;
            }
            // One transaction spans all adapters of the branch, so a thrown exception rolls back
            // the tables already written, not just the last one.
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
            switch (filetypeCurrent)
            {
                case StuInfoFileType.XBAS:
                    try
                    {
                        // With ContinueUpdateOnError a row the database rejects gets a RowError
                        // and the adapter moves on to the next row, so HasErrors below can report
                        // partial success.
                        daStuBase.ContinueUpdateOnError = true;
                        daResume.ContinueUpdateOnError = true;
                        daSocialRelation.ContinueUpdateOnError = true;
                        // The adapters leave the written rows unaccepted. They are accepted only
                        // after the commit, so a rollback keeps every change for the next import.
                        daStuBase.AcceptChangesDuringUpdate = false;
                        daResume.AcceptChangesDuringUpdate = false;
                        daSocialRelation.AcceptChangesDuringUpdate = false;

                        // A command run on a connection with a pending local transaction must
                        // carry that transaction, or SqlClient throws. For StudentBas only the
                        // update command is enlisted.
                        daStuBase.UpdateCommand.Transaction = sqlTransaction;

                        // The child tables send inserts, updates and deletes, so all three of
                        // their commands are enlisted.
                        daResume.UpdateCommand.Transaction = sqlTransaction;
                        daResume.DeleteCommand.Transaction = sqlTransaction;
                        daResume.InsertCommand.Transaction = sqlTransaction;

                        daSocialRelation.UpdateCommand.Transaction = sqlTransaction;
                        daSocialRelation.DeleteCommand.Transaction = sqlTransaction;
                        daSocialRelation.InsertCommand.Transaction = sqlTransaction;

                        // Each Update sends the Added, Modified and Deleted rows of one table
                        // through the matching command.
                        daStuBase.Update(dsStuBase.StudentBas);
                        daResume.Update(dsStuBase.Resume);
                        daSocialRelation.Update(dsStuBase.SocialRelation);

                        // The rows that succeeded are accepted once the commit is done.
                        // Refreshing after that leaves only the failed rows counted as added,
                        // deleted or modified.
                        sqlTransaction.Commit();
                        AcceptImportedRows(dsStuBase.StudentBas, dsStuBase.Resume, dsStuBase.SocialRelation);
                        RefreshCurrentTableInfo();
                        // HasErrors is true if any row of any table in the dataset still has an
                        // error, so one warning covers all three tables.
                        if (dsStuBase.HasErrors)
                        {
                            MessageBox.Show("导入工作已经完成，部分行无法导入，这大多是由于填写不规范或者该行在数据库中已经不存在。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("导入工作全部完成。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every table's writes, and the rows in memory keep their
                        // changes for a retry. A dropped connection has ended the transaction
                        // already, and leaves it with no Connection to roll back on.
                        if (sqlTransaction.Connection != null)
                        {
                            sqlTransaction.Rollback();
                        }
                        MessageBox.Show("导入工作未能进行。错误原因：" + ex.Message,
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Same steps for the single finish table, with only its update command enlisted.
                case StuInfoFileType.XFIN:
                    try
                    {
                        daStuFinish.ContinueUpdateOnError = true;
                        // As in the XBAS branch, rows stay unaccepted until after the commit.
                        daStuFinish.AcceptChangesDuringUpdate = false;

                        daStuFinish.UpdateCommand.Transaction = sqlTransaction;

                        daStuFinish.Update(dsStuFinish.StudentFin);
                        sqlTransaction.Commit();
                        AcceptImportedRows(dsStuFinish.StudentFin);
                        RefreshCurrentTableInfo();
                        if (dsStuFinish.HasErrors)
                        {
                            MessageBox.Show("导入工作已经完成，部分行无法导入，这大多是由于填写不规范或者该行在数据库中已经不存在。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("导入工作全部完成。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The null check also covers the time after Commit, when Connection is
                        // already null: an exception from AcceptImportedRows or the refresh still
                        // shows the error text, but nothing is rolled back.
                        if (sqlTransaction.Connection != null)
                        {
                            sqlTransaction.Rollback();
                        }
                        MessageBox.Show("导入工作未能进行。错误原因：" + ex.Message,
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Only Award, Punish and Summary are written; this branch sends no StudentApp
                // rows.
                case StuInfoFileType.XAPP:
                    try
                    {
                        daAward.ContinueUpdateOnError = true;
                        daPunish.ContinueUpdateOnError = true;
                        daSummary.ContinueUpdateOnError = true;
                        daAward.AcceptChangesDuringUpdate = false;
                        daPunish.AcceptChangesDuringUpdate = false;
                        daSummary.AcceptChangesDuringUpdate = false;

                        // Each of the three record adapters has its insert, update and delete
                        // commands enlisted.
                        daAward.UpdateCommand.Transaction = sqlTransaction;
                        daAward.DeleteCommand.Transaction = sqlTransaction;
                        daAward.InsertCommand.Transaction = sqlTransaction;

                        daPunish.UpdateCommand.Transaction = sqlTransaction;
                        daPunish.DeleteCommand.Transaction = sqlTransaction;
                        daPunish.InsertCommand.Transaction = sqlTransaction;

                        daSummary.UpdateCommand.Transaction = sqlTransaction;
                        daSummary.DeleteCommand.Transaction = sqlTransaction;
                        daSummary.InsertCommand.Transaction = sqlTransaction;

                        // All three updates share the transaction, so an exception thrown in the
                        // last one undoes the first two as well.
                        daAward.Update(dsStuAppraise.Award);
                        daPunish.Update(dsStuAppraise.Punish);
                        daSummary.Update(dsStuAppraise.Summary);

                        sqlTransaction.Commit();
                        AcceptImportedRows(dsStuAppraise.Award, dsStuAppraise.Punish, dsStuAppraise.Summary);
                        RefreshCurrentTableInfo();
                        // Dataset-wide HasErrors, covering the three record tables.
                        if (dsStuAppraise.HasErrors)
                        {
                            MessageBox.Show("导入工作已经完成，部分行无法导入，这大多是由于填写不规范或者该行在数据库中已经不存在。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("导入工作全部完成。",
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (sqlTransaction.Connection != null)
                        {
                            sqlTransaction.Rollback();
                        }
                        MessageBox.Show("导入工作未能进行。错误原因：" + ex.Message,
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the table named by the selected item for the current file kind; an unknown label
        /// or file kind changes nothing.
        /// </summary>
        private void TableSelect_Changed(object sender, System.EventArgs e)
        {
            // Requires a selected item, since SelectedItem is dereferenced.
            string currentSelect = comboBoxTableSelect.SelectedItem.ToString();
            switch (filetypeCurrent)
            {
                case StuInfoFileType.XBAS:
                    switch (currentSelect)
                    {	
                        case "学生基本资料":
                            RefreshTableInfo(dsStuBase.StudentBas);
                            break;
                        case "家庭成员":
                            RefreshTableInfo(dsStuBase.SocialRelation);
                            break;
                        case "简历":
                            RefreshTableInfo(dsStuBase.Resume);
                            break;
                        default:
                            break;
                    }
                    break;
                case StuInfoFileType.XFIN:
                    switch (currentSelect)
                    {
                        case "学生完成资料":
                            RefreshTableInfo(dsStuFinish.StudentFin);
                            break;
                        default:
                            break;
                    }
                    break;
                case StuInfoFileType.XAPP:
                    switch (currentSelect)
                    {
                        case "学生评价资料":
                            RefreshTableInfo(dsStuAppraise.StudentApp);
                            break;
                        case "学期总结":
                            RefreshTableInfo(dsStuAppraise.Summary);
                            break;
                        case "处分记录":
                            RefreshTableInfo(dsStuAppraise.Punish);
                            break;
                        // This label stands for dsStuAppraise.Award, whose table name differs;
                        // FillSelectTableComboBox and GetCurrentTable use the same label.
                        case "奖励记录":
                            RefreshTableInfo(dsStuAppraise.Award);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private void ImportForm_Load(object sender, System.EventArgs e)
        {
			MainForm.SetButtonFlatStyleToSystem(this);
        }

		#endregion

		#region Method

        /// <summary>
        /// Accepts the rows that a committed import wrote. A row that failed keeps its change and
        /// its RowError, and so stays counted.
        /// </summary>
        private void AcceptImportedRows(params DataTable[] tables)
        {
            // Example: Added row A, Deleted row B, and Modified row C that the database rejected.
            // Going from the end, C is skipped because of its RowError, B is accepted and
            // disappears, and A becomes Unchanged; RefreshTableInfo then reports 0 added, 0
            // deleted, 1 modified and 1 failed.
            foreach (DataTable table in tables)
            {
                // Backwards, because accepting a deleted row removes it from the collection.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    if (!table.Rows[i].HasErrors)
                    {
                        table.Rows[i].AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Appends the table labels for the current file kind; it relies on CloseFile having
        /// cleared the list, and adds nothing for UNKNOWN.
        /// </summary>
        private void FillSelectTableComboBox()
        {
            switch (filetypeCurrent)
            {
                case StuInfoFileType.XBAS:
                    // These labels must equal the cases in TableSelect_Changed and GetCurrentTable
                    // and, except for the award label, the table names set at load.
                    comboBoxTableSelect.Items.AddRange(new object[]{"学生基本资料",
                                                                    "家庭成员",
                                                                    "简历"});
                    break;
                case StuInfoFileType.XFIN:
                    comboBoxTableSelect.Items.AddRange(new object[]{"学生完成资料"});
                    break;
                case StuInfoFileType.XAPP:
                    comboBoxTableSelect.Items.AddRange(new object[]{"学生评价资料",
                                                                    "学期总结",
                                                                    "处分记录",
                                                                    "奖励记录"});
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Counts the row states of the given table into the four labels, then binds the grid to a
        /// fresh copy of it. The counts come from the original table, so they reflect what
        /// buttonUpdate_Click would send.
        /// </summary>
        private void RefreshTableInfo(DataTable table)
        {
            // The temporary view reads the original table, not the copy, and is disposed right
            // after counting.
            using (DataView dataView = new DataView(table))
            {
                // One view is reused by switching RowStateFilter for each count. Example: a table
                // with 2 Added, 1 Deleted and 4 Modified rows, one of them carrying a RowError,
                // shows 2, 1, 4 and 1.
                dataView.RowStateFilter = DataViewRowState.Added;
                labelNewText.Text = "新加" + dataView.Count + "行";
                dataView.RowStateFilter = DataViewRowState.Deleted;
                labelDeleteText.Text = "删除" + dataView.Count + "行";
                // ModifiedCurrent counts each modified row once, by its current version; Added
                // rows are not included.
                dataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
                labelModifyText.Text = "修改" + dataView.Count + "行";
                // GetErrors returns rows of any state that have errors; a row that failed to
                // import keeps its state, so it is counted both here and under its state label.
                labelErrorText.Text = "导入失败" + table.GetErrors().Length + "行";
            }
            // The previous copy is released before the new one replaces it, even when the same
            // table is shown again.
            dataTableCurrent?.Dispose();
            // Binding a copy means edits in the grid do not reach the dataset that gets imported;
            // the copy keeps the table name, so the matching style applies.
            dataTableCurrent = table.Copy();
            // CurrentRows alone hides deleted rows; adding Deleted keeps them visible in the grid
            // before the import.
            dataTableCurrent.DefaultView.RowStateFilter = DataViewRowState.CurrentRows | DataViewRowState.Deleted;
            // The empty data member binds the view itself rather than a relation of it.
            dataGridMain.SetDataBinding(dataTableCurrent.DefaultView, "");
        }

        /// <summary>
        /// Maps the selected label to the table of the live dataset, or returns null when the label
        /// or the file kind matches nothing. After an import it tells RefreshCurrentTableInfo which
        /// table to recount.
        /// </summary>
        private DataTable GetCurrentTable()
        {
            // Like TableSelect_Changed, this needs a selected item.
            string currentSelect = comboBoxTableSelect.SelectedItem.ToString();
            switch (filetypeCurrent)
            {
                case StuInfoFileType.XBAS:
                    switch (currentSelect)
                    {	
                        case "学生基本资料":
                            return dsStuBase.StudentBas;
                        case "家庭成员":
                            return dsStuBase.SocialRelation;
                        case "简历":
                            return dsStuBase.Resume;
                        default:
                            break;
                    }
                    break;
                case StuInfoFileType.XFIN:
                    switch (currentSelect)
                    {
                        case "学生完成资料":
                            return dsStuFinish.StudentFin;
                        default:
                            break;
                    }
                    break;
                case StuInfoFileType.XAPP:
                    switch (currentSelect)
                    {
                        case "学生评价资料":
                            return dsStuAppraise.StudentApp;
                        case "学期总结":
                            return dsStuAppraise.Summary;
                        case "处分记录":
                            return dsStuAppraise.Punish;
                        case "奖励记录":
                            return dsStuAppraise.Award;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Recounts and rebinds whatever table is selected; after an import it shows only the rows
        /// that were left unaccepted.
        /// </summary>
        private void RefreshCurrentTableInfo()
        {
            DataTable table = GetCurrentTable();
            // Null when nothing matches, for example with no file loaded; the labels and the grid
            // then keep their state.
            if (table != null)
            {
                RefreshTableInfo(table);
            }
        }

		#endregion

    }
}
