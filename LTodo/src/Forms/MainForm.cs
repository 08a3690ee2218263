/*
 * Runs the main window: an owner-drawn tree of releases, task groups and tasks, a details panel
 * for the selected node, the project's change-log plugin list, and a recent-projects history in
 * the File menu and on the welcome panel. Tree nodes carry model objects from
 * Program.currentProject in Tag, and AfterSelect copies the Tag into selectedElement, which the
 * detail buttons and the edit, delete and context menu commands act on. Edits change the model,
 * then patch or rebuild nodes and set currentProjectMustBeSaved. Actions that replace or close the
 * project first call CheckIfProjectMustBeSaved and stop on Cancel. DrawNode and
 * GetProjectNodeBounds must measure text the same way, because hit tests and drops use the painted
 * width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;

using LTodo.Core;

namespace LTodo.Forms
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Attributes

        /// <summary>
        /// Owns the two context menus and the tray icon created with it in InitializeComponent, so
        /// disposing it disposes them too.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds File, Project, Options and Help; the File menu also receives the history entries
        /// that RebuildHistory inserts between its two separators.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnuMainMenu;

        private System.Windows.Forms.ToolStrip tsMainToolStrip;

        private System.Windows.Forms.NotifyIcon niTrayIcon;

        private System.Windows.Forms.ContextMenuStrip cmsContextMenu;

        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btGenerateReleaseChangeLog;
        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btDeleteElement;

        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btNewRelease;
        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btNewTaskGroup;
        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btNewTask;

        private System.Windows.Forms.ToolStripMenuItem cmsContextMenu_btEditElement;

        /// <summary>
        /// Shown only when a node is under the cursor, where it divides the element commands from
        /// the New commands; MouseDown hides it over empty space.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator cmsSeparator;

        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;

        private System.Windows.Forms.ToolStripMenuItem mnuFile_btNewProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_btOpenProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_btSaveProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_btSaveProjectAs;

        /// <summary>
        /// Marks the start of the history block in the File menu; RebuildHistory finds the block by
        /// the indexes of this separator and mnuFile_Separator2.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mnuFile_Separator1;
        /// <summary>
        /// Marks the end of the history block; new history items are always inserted just before
        /// it.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mnuFile_Separator2;

        private System.Windows.Forms.ToolStripMenuItem mnuFile_btQuit;

        private System.Windows.Forms.ToolStripMenuItem mnuOptions_btParameters;

        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp_btAbout;

        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btNewProject;
        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btOpenProject;
        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btSaveProject;
        private System.Windows.Forms.ToolStripSeparator tsMainToolStrip_Separator1;
        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btNewRelease;
        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btNewTaskGroup;
        private System.Windows.Forms.ToolStripButton tsMainToolStrip_btNewTask;

        /// <summary>
        /// Set while GenerateProjectTree rebuilds nodes so DrawNode skips painting nodes whose
        /// layout is not final.
        /// </summary>
        private bool projectTreeRegenerating = false;
        /// <summary>
        /// Owner-drawn with OwnerDrawAll and rows of 20 px; each node's Tag holds a ProjectRelease,
        /// TaskGroup or Task, and the nodes are built with no text of their own.
        /// </summary>
        private System.Windows.Forms.TreeView tvProjectTree;


        private System.Windows.Forms.ContextMenuStrip cmsPluginsListMenu;
        private System.Windows.Forms.ToolStripMenuItem cmsPluginsListMenu_btAddPlugin;
        private System.Windows.Forms.ToolStripMenuItem cmsPluginsListMenu_btRemovePlugin;

        /// <summary>
        /// Items are IChangeLogPlugin objects added in the order of
        /// Program.currentProject.UsedPlugins, and several handlers rely on list index i matching
        /// UsedPlugins[i].
        /// </summary>
        private System.Windows.Forms.ListBox lsbProjectPluginsList;


        /// <summary>
        /// Tag of the selected tree node: a ProjectRelease, TaskGroup or Task. Handlers cast it
        /// without checking, so it must match the panel being shown.
        /// </summary>
        private object selectedElement;
        /// <summary>
        /// Set together with selectedElement in AfterSelect and cleared with it after a delete;
        /// RemoveSelectedElement chooses its branch from this value rather than from the object.
        /// </summary>
        private System.Type selectedElementType;

		/// <summary>
		/// Window state saved before minimizing to tray, restored on a tray icon double click.
		/// </summary>
		private FormWindowState restoreState;
        /// <summary>
        /// Point where the left button went down, used as the start of the drag threshold.
        /// </summary>
        private Point clickMousePosition;

        /// <summary>
        /// Dirty flag for the open project; checked before closing, opening or creating a project.
        /// </summary>
        private Boolean currentProjectMustBeSaved;

        private System.Windows.Forms.StatusStrip sbMainStatusBar;

        
		/// <summary>
		/// Panel1 holds the tree and plugin list; Panel2 stacks the welcome panel and three details
		/// panels, all docked to fill, and only their Visible flags decide which one shows.
		/// </summary>
		internal System.Windows.Forms.SplitContainer scMainSplitContainer;
		/// <summary>
		/// Shown until a project is loaded or an element is displayed; it holds the welcome text
		/// and the clickable history rows.
		/// </summary>
		private System.Windows.Forms.Panel pnWelcomePanel;
		private System.Windows.Forms.FlowLayoutPanel pnHistory;
		private System.Windows.Forms.Label lbWelcome;
		private System.Windows.Forms.Label lbProjectsHistoryTitle;
		private System.Windows.Forms.Panel pnReleaseDetails;
		private System.Windows.Forms.Label lbReleaseDescriptionTitle;
		/// <summary>
		/// Header whose Title and SubTitle are rewritten by ShowReleaseDetailsPanel each time a
		/// release is displayed.
		/// </summary>
		private LTodo.Forms.TitlePanel pnReleaseDetailsHeader;
		private LTodo.Forms.TitleButton btEditRelease;
		private System.Windows.Forms.Panel pnTaskGroupDetails;
		private LTodo.Forms.TitlePanel pnTaskGroupDetailsHeader;
		private LTodo.Forms.TitleButton btEditTaskGroup;
		private System.Windows.Forms.Panel pnTaskDetails;
		private System.Windows.Forms.Label lbTaskChangeLogDescriptionTitle;
		private System.Windows.Forms.Label lbTaskDescriptionTitle;
		private LTodo.Forms.TitlePanel pnTaskDetailsHeader;
		private LTodo.Forms.TitleButton btEditTask;
		private LTodo.Forms.TitleButton btAbortTask;
		private LTodo.Forms.TitleButton btActiveTask;
		private LTodo.Forms.TitleButton btFinishTask;
		/// <summary>
		/// Splits the left side horizontally: the project tree above, the plugin label and list
		/// below.
		/// </summary>
		internal System.Windows.Forms.SplitContainer scTreeViewsContainer;
        /// <summary>
        /// Acts as a link in the status bar; clicking it opens the icon credits page.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lbIconCredits;
		private System.Windows.Forms.Label lbTaskGroupDescriptionTitle;
		private System.Windows.Forms.Label lbTaskGroupChangeLogDescriptionTitle;
        private System.Windows.Forms.RichTextBox lbReleaseDescriptionContent;
        private System.Windows.Forms.RichTextBox lbTaskGroupDescriptionContent;
        private System.Windows.Forms.RichTextBox lbTaskGroupChangeLogDescriptionContent;
        private System.Windows.Forms.RichTextBox lbTaskChangeLogDescriptionContent;
        private System.Windows.Forms.RichTextBox lbTaskDescriptionContent;
		private System.Windows.Forms.ToolStripMenuItem mnuProject;
		private System.Windows.Forms.ToolStripMenuItem mnuProject_CreateArchive;
		/// <summary>
		/// One column with two rows: a fixed 20 px row for the plugin label and a row taking the
		/// remaining height for the list.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbAssociatedPlugins;

        /// <summary>
        /// Italic 8 pt font for release code names; DrawNode paints with it and
        /// GetProjectNodeBounds measures with it, so both must stay in step.
        /// </summary>
        private Font releaseNameFont;
        /// <summary>
        /// Regular 10.5 pt font for release versions, shared by painting and measuring in the same
        /// way.
        /// </summary>
        private Font releaseVersionFont;
        /// <summary>
        /// Font for task and task group labels, used in DrawNode, in GetProjectNodeBounds and
        /// nowhere else.
        /// </summary>
        private Font taskFont;

        /// <summary>
        /// Vertical gradient one row high, used to fill selected tree nodes and selected plugin
        /// rows.
        /// </summary>
        private System.Drawing.Brush selectedNodeBackgroundBrush;
        /// <summary>
        /// White brush used to clear each tree row, to fill unselected node shapes and to fill
        /// unselected plugin rows.
        /// </summary>
        private System.Drawing.Brush defaultNodeBackgroundBrush;
        private System.Drawing.Brush selectedNodeBorderBrush;
        /// <summary>
        /// One-pixel pen built from selectedNodeBorderBrush, outlining the selected node and the
        /// selected plugin row.
        /// </summary>
        private System.Drawing.Pen selectedNodeBorderPen;

        private System.Drawing.Brush releaseNameBrush;
        private System.Drawing.Brush releaseVersionBrush;
        /// <summary>
        /// The four task-state brushes are created and replaced only by RecreateFontBrushes, from
        /// colours held in the configuration.
        /// </summary>
        private System.Drawing.Brush doneTaskBrush;
        private System.Drawing.Brush abortedTaskBrush;
        private System.Drawing.Brush activeTaskBrush;
        private System.Drawing.Brush defaultTaskBrush;

        /// <summary>
        /// Font and brush for plugin names in lsbProjectPluginsList_DrawItem.
        /// </summary>
        private Font usedPluginFont;
        private Brush usedPluginBrush;

        #endregion

        #region Constructors

        protected override void Dispose(bool disposing) 
        {
			 // components is null only if InitializeComponent never ran; the check keeps Dispose
			 // from throwing in that case.
			 if (disposing && (components != null)) 
			 {
				 components.Dispose();
			 }
			 // The base call runs on both the disposing and the finalizing path, so the form's own
			 // window resources are released either way.
			 base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds menus, toolbar, context menus, tray icon, status bar and the two split
        /// containers, then wires every control event to its handler. The save commands and the New
        /// Release, New Task Group and New Task toolbar buttons start disabled, the Project menu
        /// starts hidden, and the change log and edit context items start hidden; project loading
        /// and selection turn them on. Bracketed designer texts are overwritten by
        /// ReloadLocalizedStrings, and many designer fonts are overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFile_btNewProject = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFile_btOpenProject = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFile_btSaveProject = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFile_btSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFile_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFile_Separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFile_btQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProject = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProject_CreateArchive = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptions_btParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp_btAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMainToolStrip = new System.Windows.Forms.ToolStrip();
			this.tsMainToolStrip_btNewProject = new System.Windows.Forms.ToolStripButton();
			this.tsMainToolStrip_btOpenProject = new System.Windows.Forms.ToolStripButton();
			this.tsMainToolStrip_btSaveProject = new System.Windows.Forms.ToolStripButton();
			this.tsMainToolStrip_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMainToolStrip_btNewRelease = new System.Windows.Forms.ToolStripButton();
			this.tsMainToolStrip_btNewTaskGroup = new System.Windows.Forms.ToolStripButton();
			this.tsMainToolStrip_btNewTask = new System.Windows.Forms.ToolStripButton();
			this.cmsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsContextMenu_btGenerateReleaseChangeLog = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsContextMenu_btEditElement = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsContextMenu_btDeleteElement = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.cmsContextMenu_btNewRelease = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsContextMenu_btNewTaskGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsContextMenu_btNewTask = new System.Windows.Forms.ToolStripMenuItem();
			this.niTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmsPluginsListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsPluginsListMenu_btAddPlugin = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsPluginsListMenu_btRemovePlugin = new System.Windows.Forms.ToolStripMenuItem();
			this.sbMainStatusBar = new System.Windows.Forms.StatusStrip();
			this.lbIconCredits = new System.Windows.Forms.ToolStripStatusLabel();
			this.scMainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.scTreeViewsContainer = new System.Windows.Forms.SplitContainer();
			this.tvProjectTree = new System.Windows.Forms.TreeView();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbAssociatedPlugins = new System.Windows.Forms.Label();
			this.lsbProjectPluginsList = new System.Windows.Forms.ListBox();
			this.pnTaskDetails = new System.Windows.Forms.Panel();
			this.lbTaskChangeLogDescriptionContent = new System.Windows.Forms.RichTextBox();
			this.lbTaskChangeLogDescriptionTitle = new System.Windows.Forms.Label();
			this.lbTaskDescriptionTitle = new System.Windows.Forms.Label();
			this.pnTaskDetailsHeader = new LTodo.Forms.TitlePanel();
			this.btEditTask = new LTodo.Forms.TitleButton();
			this.btAbortTask = new LTodo.Forms.TitleButton();
			this.btFinishTask = new LTodo.Forms.TitleButton();
			this.btActiveTask = new LTodo.Forms.TitleButton();
			this.lbTaskDescriptionContent = new System.Windows.Forms.RichTextBox();
			this.pnWelcomePanel = new System.Windows.Forms.Panel();
			this.pnHistory = new System.Windows.Forms.FlowLayoutPanel();
			this.lbWelcome = new System.Windows.Forms.Label();
			this.lbProjectsHistoryTitle = new System.Windows.Forms.Label();
			this.pnReleaseDetails = new System.Windows.Forms.Panel();
			this.lbReleaseDescriptionContent = new System.Windows.Forms.RichTextBox();
			this.lbReleaseDescriptionTitle = new System.Windows.Forms.Label();
			this.pnReleaseDetailsHeader = new LTodo.Forms.TitlePanel();
			this.btEditRelease = new LTodo.Forms.TitleButton();
			this.pnTaskGroupDetails = new System.Windows.Forms.Panel();
			this.lbTaskGroupDescriptionContent = new System.Windows.Forms.RichTextBox();
			this.lbTaskGroupChangeLogDescriptionContent = new System.Windows.Forms.RichTextBox();
			this.lbTaskGroupDescriptionTitle = new System.Windows.Forms.Label();
			this.lbTaskGroupChangeLogDescriptionTitle = new System.Windows.Forms.Label();
			this.pnTaskGroupDetailsHeader = new LTodo.Forms.TitlePanel();
			this.btEditTaskGroup = new LTodo.Forms.TitleButton();
			this.mnuMainMenu.SuspendLayout();
			this.tsMainToolStrip.SuspendLayout();
			this.cmsContextMenu.SuspendLayout();
			this.cmsPluginsListMenu.SuspendLayout();
			this.sbMainStatusBar.SuspendLayout();
			this.scMainSplitContainer.Panel1.SuspendLayout();
			this.scMainSplitContainer.Panel2.SuspendLayout();
			this.scMainSplitContainer.SuspendLayout();
			this.scTreeViewsContainer.Panel1.SuspendLayout();
			this.scTreeViewsContainer.Panel2.SuspendLayout();
			this.scTreeViewsContainer.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnTaskDetails.SuspendLayout();
			this.pnTaskDetailsHeader.SuspendLayout();
			this.pnWelcomePanel.SuspendLayout();
			this.pnReleaseDetails.SuspendLayout();
			this.pnReleaseDetailsHeader.SuspendLayout();
			this.pnTaskGroupDetails.SuspendLayout();
			this.pnTaskGroupDetailsHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMainMenu
			// 
			this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuProject,
            this.mnuOptions,
            this.mnuHelp});
			this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
			this.mnuMainMenu.Name = "mnuMainMenu";
			this.mnuMainMenu.Size = new System.Drawing.Size(989, 24);
			this.mnuMainMenu.TabIndex = 4;
			this.mnuMainMenu.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile_btNewProject,
            this.mnuFile_btOpenProject,
            this.mnuFile_btSaveProject,
            this.mnuFile_btSaveProjectAs,
            this.mnuFile_Separator1,
            this.mnuFile_Separator2,
            this.mnuFile_btQuit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(76, 20);
			this.mnuFile.Text = "[ mnuFile ]";
			// 
			// mnuFile_btNewProject
			// 
			this.mnuFile_btNewProject.Image = global::LTodo.Properties.Resources.NewProject;
			this.mnuFile_btNewProject.Name = "mnuFile_btNewProject";
			this.mnuFile_btNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.mnuFile_btNewProject.Size = new System.Drawing.Size(256, 22);
			this.mnuFile_btNewProject.Text = "[ mnuFile_btNewProject ]";
			this.mnuFile_btNewProject.Click += new System.EventHandler(this.mnuFile_btNewProject_Click);
			// 
			// mnuFile_btOpenProject
			// 
			this.mnuFile_btOpenProject.Image = global::LTodo.Properties.Resources.Open;
			this.mnuFile_btOpenProject.Name = "mnuFile_btOpenProject";
			this.mnuFile_btOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.mnuFile_btOpenProject.Size = new System.Drawing.Size(256, 22);
			this.mnuFile_btOpenProject.Text = "[ mnuFile_btOpenProject ]";
			this.mnuFile_btOpenProject.Click += new System.EventHandler(this.mnuFile_btOpenProject_Click);
			// 
			// mnuFile_btSaveProject
			// 
			this.mnuFile_btSaveProject.Enabled = false;
			this.mnuFile_btSaveProject.Image = global::LTodo.Properties.Resources.Save;
			this.mnuFile_btSaveProject.Name = "mnuFile_btSaveProject";
			this.mnuFile_btSaveProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuFile_btSaveProject.Size = new System.Drawing.Size(256, 22);
			this.mnuFile_btSaveProject.Text = "[ mnuFile_btSaveProject ]";
			this.mnuFile_btSaveProject.Click += new System.EventHandler(this.mnuFile_btSaveProject_Click);
			// 
			// mnuFile_btSaveProjectAs
			// 
			this.mnuFile_btSaveProjectAs.Enabled = false;
			this.mnuFile_btSaveProjectAs.Image = global::LTodo.Properties.Resources.Save;
			this.mnuFile_btSaveProjectAs.Name = "mnuFile_btSaveProjectAs";
			this.mnuFile_btSaveProjectAs.Size = new System.Drawing.Size(256, 22);
			this.mnuFile_btSaveProjectAs.Text = "[ mnuFile_btSaveProjectAs ]";
			this.mnuFile_btSaveProjectAs.Click += new System.EventHandler(this.mnuFile_btSaveProjectAs_Click);
			// 
			// mnuFile_Separator1
			// 
			this.mnuFile_Separator1.Name = "mnuFile_Separator1";
			this.mnuFile_Separator1.Size = new System.Drawing.Size(253, 6);
			// 
			// mnuFile_Separator2
			// 
			this.mnuFile_Separator2.Name = "mnuFile_Separator2";
			this.mnuFile_Separator2.Size = new System.Drawing.Size(253, 6);
			// 
			// mnuFile_btQuit
			// 
			this.mnuFile_btQuit.Name = "mnuFile_btQuit";
			this.mnuFile_btQuit.Size = new System.Drawing.Size(256, 22);
			this.mnuFile_btQuit.Text = "[ mnuFile_btQuit ]";
			this.mnuFile_btQuit.Click += new System.EventHandler(this.mnuFile_btQuitApplication_Click);
			// 
			// mnuProject
			// 
			this.mnuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProject_CreateArchive});
			this.mnuProject.Name = "mnuProject";
			this.mnuProject.Size = new System.Drawing.Size(95, 20);
			this.mnuProject.Text = "[ mnuProject ]";
			this.mnuProject.Visible = false;
			// 
			// mnuProject_CreateArchive
			// 
			this.mnuProject_CreateArchive.Image = global::LTodo.Properties.Resources.Archive;
			this.mnuProject_CreateArchive.Name = "mnuProject_CreateArchive";
			this.mnuProject_CreateArchive.Size = new System.Drawing.Size(229, 22);
			this.mnuProject_CreateArchive.Text = "[ mnuProject_CreateArchive ]";
			this.mnuProject_CreateArchive.Click += new System.EventHandler(this.mnuProject_CreateArchive_Click);
			// 
			// mnuOptions
			// 
			this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptions_btParameters});
			this.mnuOptions.Name = "mnuOptions";
			this.mnuOptions.Size = new System.Drawing.Size(100, 20);
			this.mnuOptions.Text = "[ mnuOptions ]";
			// 
			// mnuOptions_btParameters
			// 
			this.mnuOptions_btParameters.Name = "mnuOptions_btParameters";
			this.mnuOptions_btParameters.Size = new System.Drawing.Size(230, 22);
			this.mnuOptions_btParameters.Text = "[ mnuOptions_btParameters ]";
			this.mnuOptions_btParameters.Click += new System.EventHandler(this.mnuOptions_btParameters_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp_btAbout});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(83, 20);
			this.mnuHelp.Text = "[ mnuHelp ]";
			// 
			// mnuHelp_btAbout
			// 
			this.mnuHelp_btAbout.Image = global::LTodo.Properties.Resources.About;
			this.mnuHelp_btAbout.Name = "mnuHelp_btAbout";
			this.mnuHelp_btAbout.Size = new System.Drawing.Size(187, 22);
			this.mnuHelp_btAbout.Text = "[ mnuHelp_btAbout ]";
			this.mnuHelp_btAbout.Click += new System.EventHandler(this.mnuHelp_btAbout_Click);
			// 
			// tsMainToolStrip
			// 
			this.tsMainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMainToolStrip_btNewProject,
            this.tsMainToolStrip_btOpenProject,
            this.tsMainToolStrip_btSaveProject,
            this.tsMainToolStrip_Separator1,
            this.tsMainToolStrip_btNewRelease,
            this.tsMainToolStrip_btNewTaskGroup,
            this.tsMainToolStrip_btNewTask});
			this.tsMainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.tsMainToolStrip.Name = "tsMainToolStrip";
			this.tsMainToolStrip.Size = new System.Drawing.Size(989, 25);
			this.tsMainToolStrip.TabIndex = 5;
			this.tsMainToolStrip.Text = "toolStrip1";
			// 
			// tsMainToolStrip_btNewProject
			// 
			this.tsMainToolStrip_btNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsMainToolStrip_btNewProject.Image = global::LTodo.Properties.Resources.NewProject;
			this.tsMainToolStrip_btNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btNewProject.Name = "tsMainToolStrip_btNewProject";
			this.tsMainToolStrip_btNewProject.Size = new System.Drawing.Size(23, 22);
			this.tsMainToolStrip_btNewProject.Click += new System.EventHandler(this.tsMainToolStrip_btNewProject_Click);
			// 
			// tsMainToolStrip_btOpenProject
			// 
			this.tsMainToolStrip_btOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsMainToolStrip_btOpenProject.Image = global::LTodo.Properties.Resources.Open;
			this.tsMainToolStrip_btOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btOpenProject.Name = "tsMainToolStrip_btOpenProject";
			this.tsMainToolStrip_btOpenProject.Size = new System.Drawing.Size(23, 22);
			this.tsMainToolStrip_btOpenProject.Text = "toolStripButton2";
			this.tsMainToolStrip_btOpenProject.Click += new System.EventHandler(this.tsMainToolStrip_btOpenProject_Click);
			// 
			// tsMainToolStrip_btSaveProject
			// 
			this.tsMainToolStrip_btSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsMainToolStrip_btSaveProject.Enabled = false;
			this.tsMainToolStrip_btSaveProject.Image = global::LTodo.Properties.Resources.Save;
			this.tsMainToolStrip_btSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btSaveProject.Name = "tsMainToolStrip_btSaveProject";
			this.tsMainToolStrip_btSaveProject.Size = new System.Drawing.Size(23, 22);
			this.tsMainToolStrip_btSaveProject.Text = "toolStripButton3";
			this.tsMainToolStrip_btSaveProject.Click += new System.EventHandler(this.tsMainToolStrip_btSaveProject_Click);
			// 
			// tsMainToolStrip_Separator1
			// 
			this.tsMainToolStrip_Separator1.Name = "tsMainToolStrip_Separator1";
			this.tsMainToolStrip_Separator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsMainToolStrip_btNewRelease
			// 
			this.tsMainToolStrip_btNewRelease.Enabled = false;
			this.tsMainToolStrip_btNewRelease.Image = global::LTodo.Properties.Resources.NewRelease;
			this.tsMainToolStrip_btNewRelease.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btNewRelease.Name = "tsMainToolStrip_btNewRelease";
			this.tsMainToolStrip_btNewRelease.Size = new System.Drawing.Size(115, 22);
			this.tsMainToolStrip_btNewRelease.Text = "[ btNewRelease ]";
			this.tsMainToolStrip_btNewRelease.Click += new System.EventHandler(this.tsMainToolStrip_btNewRelease_Click);
			// 
			// tsMainToolStrip_btNewTaskGroup
			// 
			this.tsMainToolStrip_btNewTaskGroup.Enabled = false;
			this.tsMainToolStrip_btNewTaskGroup.Image = global::LTodo.Properties.Resources.NewTaskGroup;
			this.tsMainToolStrip_btNewTaskGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btNewTaskGroup.Name = "tsMainToolStrip_btNewTaskGroup";
			this.tsMainToolStrip_btNewTaskGroup.Size = new System.Drawing.Size(133, 22);
			this.tsMainToolStrip_btNewTaskGroup.Text = "[ btNewTaskGroup ]";
			this.tsMainToolStrip_btNewTaskGroup.Click += new System.EventHandler(this.tsMainToolStrip_btNewTaskGroup_Click);
			// 
			// tsMainToolStrip_btNewTask
			// 
			this.tsMainToolStrip_btNewTask.Enabled = false;
			this.tsMainToolStrip_btNewTask.Image = global::LTodo.Properties.Resources.NewTask;
			this.tsMainToolStrip_btNewTask.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMainToolStrip_btNewTask.Name = "tsMainToolStrip_btNewTask";
			this.tsMainToolStrip_btNewTask.Size = new System.Drawing.Size(100, 22);
			this.tsMainToolStrip_btNewTask.Text = "[ btNewTask ]";
			this.tsMainToolStrip_btNewTask.Click += new System.EventHandler(this.tsMainToolStrip_btNewTask_Click);
			// 
			// cmsContextMenu
			// 
			this.cmsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsContextMenu_btGenerateReleaseChangeLog,
            this.cmsContextMenu_btEditElement,
            this.cmsContextMenu_btDeleteElement,
            this.cmsSeparator,
            this.cmsContextMenu_btNewRelease,
            this.cmsContextMenu_btNewTaskGroup,
            this.cmsContextMenu_btNewTask});
			this.cmsContextMenu.Name = "cmsReleaseContextMenu";
			this.cmsContextMenu.Size = new System.Drawing.Size(346, 142);
			// 
			// cmsContextMenu_btGenerateReleaseChangeLog
			// 
			this.cmsContextMenu_btGenerateReleaseChangeLog.Name = "cmsContextMenu_btGenerateReleaseChangeLog";
			this.cmsContextMenu_btGenerateReleaseChangeLog.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btGenerateReleaseChangeLog.Text = "[ cmsContextMenu_btGenerateReleaseChangeLog ]";
			this.cmsContextMenu_btGenerateReleaseChangeLog.Visible = false;
			this.cmsContextMenu_btGenerateReleaseChangeLog.Click += new System.EventHandler(this.cmsContextMenu_btGenerateReleaseChangeLog_Click);
			// 
			// cmsContextMenu_btEditElement
			// 
			this.cmsContextMenu_btEditElement.Image = global::LTodo.Properties.Resources.Edit;
			this.cmsContextMenu_btEditElement.Name = "cmsContextMenu_btEditElement";
			this.cmsContextMenu_btEditElement.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btEditElement.Text = "[ cmsContextMenu_btEditElement ]";
			this.cmsContextMenu_btEditElement.Visible = false;
			this.cmsContextMenu_btEditElement.Click += new System.EventHandler(this.cmsContextMenu_btEditElement_Click);
			// 
			// cmsContextMenu_btDeleteElement
			// 
			this.cmsContextMenu_btDeleteElement.Image = global::LTodo.Properties.Resources.Remove16;
			this.cmsContextMenu_btDeleteElement.Name = "cmsContextMenu_btDeleteElement";
			this.cmsContextMenu_btDeleteElement.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btDeleteElement.Text = "[ cmsContextMenu_btDeleteElement ]";
			this.cmsContextMenu_btDeleteElement.Click += new System.EventHandler(this.cmsContextMenu_btDeleteElement_Click);
			// 
			// cmsSeparator
			// 
			this.cmsSeparator.Name = "cmsSeparator";
			this.cmsSeparator.Size = new System.Drawing.Size(342, 6);
			// 
			// cmsContextMenu_btNewRelease
			// 
			this.cmsContextMenu_btNewRelease.Image = global::LTodo.Properties.Resources.NewRelease;
			this.cmsContextMenu_btNewRelease.Name = "cmsContextMenu_btNewRelease";
			this.cmsContextMenu_btNewRelease.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btNewRelease.Text = "[ cmsContextMenu_btNewRelease ]";
			this.cmsContextMenu_btNewRelease.Click += new System.EventHandler(this.cmsContextMenu_btNewRelease_Click);
			// 
			// cmsContextMenu_btNewTaskGroup
			// 
			this.cmsContextMenu_btNewTaskGroup.Image = global::LTodo.Properties.Resources.NewTaskGroup;
			this.cmsContextMenu_btNewTaskGroup.Name = "cmsContextMenu_btNewTaskGroup";
			this.cmsContextMenu_btNewTaskGroup.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btNewTaskGroup.Text = "[ cmsContextMenu_btNewTaskGroup ]";
			this.cmsContextMenu_btNewTaskGroup.Click += new System.EventHandler(this.cmsContextMenu_btNewTaskGroup_Click);
			// 
			// cmsContextMenu_btNewTask
			// 
			this.cmsContextMenu_btNewTask.Image = global::LTodo.Properties.Resources.NewTask;
			this.cmsContextMenu_btNewTask.Name = "cmsContextMenu_btNewTask";
			this.cmsContextMenu_btNewTask.Size = new System.Drawing.Size(345, 22);
			this.cmsContextMenu_btNewTask.Text = "[ cmsContextMenu_btNewTask ]";
			this.cmsContextMenu_btNewTask.Click += new System.EventHandler(this.cmsContextMenu_btNewTask_Click);
			// 
			// niTrayIcon
			// 
			this.niTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("niTrayIcon.Icon")));
			this.niTrayIcon.Visible = true;
			this.niTrayIcon.DoubleClick += new System.EventHandler(this.niTrayIcon_DoubleClick);
			// 
			// cmsPluginsListMenu
			// 
			this.cmsPluginsListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsPluginsListMenu_btAddPlugin,
            this.cmsPluginsListMenu_btRemovePlugin});
			this.cmsPluginsListMenu.Name = "cmsPluginsListMenu";
			this.cmsPluginsListMenu.Size = new System.Drawing.Size(292, 48);
			// 
			// cmsPluginsListMenu_btAddPlugin
			// 
			this.cmsPluginsListMenu_btAddPlugin.Name = "cmsPluginsListMenu_btAddPlugin";
			this.cmsPluginsListMenu_btAddPlugin.Size = new System.Drawing.Size(291, 22);
			this.cmsPluginsListMenu_btAddPlugin.Text = "[ cmsPluginsListMenu_btAddPlugin ]";
			this.cmsPluginsListMenu_btAddPlugin.Click += new System.EventHandler(this.cmsPluginsListMenu_btAddPlugin_Click);
			// 
			// cmsPluginsListMenu_btRemovePlugin
			// 
			this.cmsPluginsListMenu_btRemovePlugin.Name = "cmsPluginsListMenu_btRemovePlugin";
			this.cmsPluginsListMenu_btRemovePlugin.Size = new System.Drawing.Size(291, 22);
			this.cmsPluginsListMenu_btRemovePlugin.Text = "[ cmsPluginsListMenu_btRemovePlugin ]";
			this.cmsPluginsListMenu_btRemovePlugin.Click += new System.EventHandler(this.cmsPluginsListMenu_btRemovePlugin_Click);
			// 
			// sbMainStatusBar
			// 
			this.sbMainStatusBar.BackColor = System.Drawing.SystemColors.Control;
			this.sbMainStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbIconCredits});
			this.sbMainStatusBar.Location = new System.Drawing.Point(0, 682);
			this.sbMainStatusBar.Name = "sbMainStatusBar";
			this.sbMainStatusBar.Size = new System.Drawing.Size(989, 22);
			this.sbMainStatusBar.TabIndex = 8;
			// 
			// lbIconCredits
			// 
			this.lbIconCredits.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(37)))), ((int)(((byte)(39)))));
			this.lbIconCredits.IsLink = true;
			this.lbIconCredits.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbIconCredits.Name = "lbIconCredits";
			this.lbIconCredits.Size = new System.Drawing.Size(974, 17);
			this.lbIconCredits.Spring = true;
			this.lbIconCredits.Text = "[ lbIconCredits ]";
			this.lbIconCredits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbIconCredits.Click += new System.EventHandler(this.lbIconCredits_Click);
			// 
			// scMainSplitContainer
			// 
			this.scMainSplitContainer.BackColor = System.Drawing.SystemColors.Control;
			this.scMainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMainSplitContainer.Location = new System.Drawing.Point(0, 49);
			this.scMainSplitContainer.Name = "scMainSplitContainer";
			// 
			// scMainSplitContainer.Panel1
			// 
			this.scMainSplitContainer.Panel1.Controls.Add(this.scTreeViewsContainer);
			// 
			// scMainSplitContainer.Panel2
			// 
			this.scMainSplitContainer.Panel2.Controls.Add(this.pnWelcomePanel);
			this.scMainSplitContainer.Panel2.Controls.Add(this.pnReleaseDetails);
			this.scMainSplitContainer.Panel2.Controls.Add(this.pnTaskGroupDetails);
			this.scMainSplitContainer.Panel2.Controls.Add(this.pnTaskDetails);
			this.scMainSplitContainer.Size = new System.Drawing.Size(989, 633);
			this.scMainSplitContainer.SplitterDistance = 240;
			this.scMainSplitContainer.SplitterWidth = 5;
			this.scMainSplitContainer.TabIndex = 9;
			// 
			// scTreeViewsContainer
			// 
			this.scTreeViewsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scTreeViewsContainer.Location = new System.Drawing.Point(0, 0);
			this.scTreeViewsContainer.Name = "scTreeViewsContainer";
			this.scTreeViewsContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scTreeViewsContainer.Panel1
			// 
			this.scTreeViewsContainer.Panel1.Controls.Add(this.tvProjectTree);
			// 
			// scTreeViewsContainer.Panel2
			// 
			this.scTreeViewsContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.scTreeViewsContainer.Size = new System.Drawing.Size(240, 633);
			this.scTreeViewsContainer.SplitterDistance = 491;
			this.scTreeViewsContainer.TabIndex = 3;
			// 
			// tvProjectTree
			// 
			this.tvProjectTree.AllowDrop = true;
			this.tvProjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvProjectTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.tvProjectTree.ItemHeight = 20;
			this.tvProjectTree.Location = new System.Drawing.Point(0, 0);
			this.tvProjectTree.Name = "tvProjectTree";
			this.tvProjectTree.Size = new System.Drawing.Size(240, 491);
			this.tvProjectTree.TabIndex = 2;
			this.tvProjectTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvProjectTree_MouseDoubleClick);
			this.tvProjectTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvProjectTree_DrawNode);
			this.tvProjectTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvProjectTree_DragDrop);
			this.tvProjectTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProjectTree_AfterSelect);
			this.tvProjectTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvProjectTree_MouseMove);
			this.tvProjectTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvProjectTree_MouseDown);
			this.tvProjectTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvProjectTree_KeyDown);
			this.tvProjectTree.DragOver += new System.Windows.Forms.DragEventHandler(this.tvProjectTree_DragOver);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lbAssociatedPlugins, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lsbProjectPluginsList, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 138);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lbAssociatedPlugins
			// 
			this.lbAssociatedPlugins.Enabled = false;
			this.lbAssociatedPlugins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAssociatedPlugins.Image = global::LTodo.Properties.Resources.Plugins;
			this.lbAssociatedPlugins.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbAssociatedPlugins.Location = new System.Drawing.Point(3, 0);
			this.lbAssociatedPlugins.Name = "lbAssociatedPlugins";
			this.lbAssociatedPlugins.Size = new System.Drawing.Size(131, 20);
			this.lbAssociatedPlugins.TabIndex = 13;
			this.lbAssociatedPlugins.Text = "[ lbAssociatedPlugins ]";
			this.lbAssociatedPlugins.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lsbProjectPluginsList
			// 
			this.lsbProjectPluginsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsbProjectPluginsList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lsbProjectPluginsList.IntegralHeight = false;
			this.lsbProjectPluginsList.ItemHeight = 20;
			this.lsbProjectPluginsList.Location = new System.Drawing.Point(3, 23);
			this.lsbProjectPluginsList.Name = "lsbProjectPluginsList";
			this.lsbProjectPluginsList.Size = new System.Drawing.Size(234, 112);
			this.lsbProjectPluginsList.TabIndex = 0;
			this.lsbProjectPluginsList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lsbProjectPluginsList_DrawItem);
			this.lsbProjectPluginsList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lsbProjectPluginsList_MouseDown);
			// 
			// pnTaskDetails
			// 
			this.pnTaskDetails.BackColor = System.Drawing.Color.White;
			this.pnTaskDetails.Controls.Add(this.lbTaskChangeLogDescriptionContent);
			this.pnTaskDetails.Controls.Add(this.lbTaskChangeLogDescriptionTitle);
			this.pnTaskDetails.Controls.Add(this.lbTaskDescriptionTitle);
			this.pnTaskDetails.Controls.Add(this.pnTaskDetailsHeader);
			this.pnTaskDetails.Controls.Add(this.lbTaskDescriptionContent);
			this.pnTaskDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnTaskDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnTaskDetails.Location = new System.Drawing.Point(0, 0);
			this.pnTaskDetails.Name = "pnTaskDetails";
			this.pnTaskDetails.Size = new System.Drawing.Size(744, 633);
			this.pnTaskDetails.TabIndex = 0;
			// 
			// lbTaskChangeLogDescriptionContent
			// 
			this.lbTaskChangeLogDescriptionContent.BackColor = System.Drawing.Color.White;
			this.lbTaskChangeLogDescriptionContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbTaskChangeLogDescriptionContent.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lbTaskChangeLogDescriptionContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbTaskChangeLogDescriptionContent.ForeColor = System.Drawing.Color.Gray;
			this.lbTaskChangeLogDescriptionContent.Location = new System.Drawing.Point(23, 359);
			this.lbTaskChangeLogDescriptionContent.Name = "lbTaskChangeLogDescriptionContent";
			this.lbTaskChangeLogDescriptionContent.ReadOnly = true;
			this.lbTaskChangeLogDescriptionContent.Size = new System.Drawing.Size(702, 177);
			this.lbTaskChangeLogDescriptionContent.TabIndex = 21;
			this.lbTaskChangeLogDescriptionContent.Text = "[ lbTaskChangeLogDescriptionContent ]";
			// 
			// lbTaskChangeLogDescriptionTitle
			// 
			this.lbTaskChangeLogDescriptionTitle.AutoSize = true;
			this.lbTaskChangeLogDescriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTaskChangeLogDescriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbTaskChangeLogDescriptionTitle.Location = new System.Drawing.Point(20, 336);
			this.lbTaskChangeLogDescriptionTitle.Name = "lbTaskChangeLogDescriptionTitle";
			this.lbTaskChangeLogDescriptionTitle.Size = new System.Drawing.Size(229, 20);
			this.lbTaskChangeLogDescriptionTitle.TabIndex = 11;
			this.lbTaskChangeLogDescriptionTitle.Text = "[ lbChangeLogDescriptionTitle ]";
			// 
			// lbTaskDescriptionTitle
			// 
			this.lbTaskDescriptionTitle.AutoSize = true;
			this.lbTaskDescriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTaskDescriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbTaskDescriptionTitle.Location = new System.Drawing.Point(20, 133);
			this.lbTaskDescriptionTitle.Name = "lbTaskDescriptionTitle";
			this.lbTaskDescriptionTitle.Size = new System.Drawing.Size(146, 20);
			this.lbTaskDescriptionTitle.TabIndex = 9;
			this.lbTaskDescriptionTitle.Text = "[ lbDescriptionTitle ]";
			// 
			// pnTaskDetailsHeader
			// 
			this.pnTaskDetailsHeader.Controls.Add(this.btEditTask);
			this.pnTaskDetailsHeader.Controls.Add(this.btAbortTask);
			this.pnTaskDetailsHeader.Controls.Add(this.btFinishTask);
			this.pnTaskDetailsHeader.Controls.Add(this.btActiveTask);
			this.pnTaskDetailsHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTaskDetailsHeader.Location = new System.Drawing.Point(0, 0);
			this.pnTaskDetailsHeader.Name = "pnTaskDetailsHeader";
			this.pnTaskDetailsHeader.Size = new System.Drawing.Size(744, 124);
			this.pnTaskDetailsHeader.SubTitle = "Tâche crée le 21 Octobre 2008, non achevée";
			this.pnTaskDetailsHeader.SubtitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnTaskDetailsHeader.TabIndex = 8;
			this.pnTaskDetailsHeader.Title = "Sample Task";
			this.pnTaskDetailsHeader.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btEditTask
			// 
			this.btEditTask.BackColor = System.Drawing.Color.SteelBlue;
			this.btEditTask.ButtonText = "[ btEditTask ]";
			this.btEditTask.ForeColor = System.Drawing.Color.White;
			this.btEditTask.GlowColor = System.Drawing.Color.Cyan;
			this.btEditTask.Image = ((System.Drawing.Image)(resources.GetObject("btEditTask.Image")));
			this.btEditTask.Location = new System.Drawing.Point(416, 63);
			this.btEditTask.Name = "btEditTask";
			this.btEditTask.Size = new System.Drawing.Size(190, 35);
			this.btEditTask.TabIndex = 2;
			this.btEditTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditTask.Click += new System.EventHandler(this.btEditTask_Click);
			// 
			// btAbortTask
			// 
			this.btAbortTask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.btAbortTask.ButtonText = "[ btAbortTask ]";
			this.btAbortTask.ForeColor = System.Drawing.Color.White;
			this.btAbortTask.GlowColor = System.Drawing.Color.Red;
			this.btAbortTask.Image = global::LTodo.Properties.Resources.Remove24;
			this.btAbortTask.Location = new System.Drawing.Point(220, 63);
			this.btAbortTask.Name = "btAbortTask";
			this.btAbortTask.Size = new System.Drawing.Size(190, 35);
			this.btAbortTask.TabIndex = 1;
			this.btAbortTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btAbortTask.Click += new System.EventHandler(this.btSetTaskAborted_Click);
			// 
			// btFinishTask
			// 
			this.btFinishTask.BackColor = System.Drawing.Color.Green;
			this.btFinishTask.ButtonText = "[ btFinishTask ]";
			this.btFinishTask.ForeColor = System.Drawing.Color.White;
			this.btFinishTask.GlowColor = System.Drawing.Color.Lime;
			this.btFinishTask.Image = global::LTodo.Properties.Resources.accept1;
			this.btFinishTask.Location = new System.Drawing.Point(24, 63);
			this.btFinishTask.Name = "btFinishTask";
			this.btFinishTask.Size = new System.Drawing.Size(190, 35);
			this.btFinishTask.TabIndex = 3;
			this.btFinishTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btFinishTask.Visible = false;
			this.btFinishTask.Click += new System.EventHandler(this.btSetTaskDone_Click);
			// 
			// btActiveTask
			// 
			this.btActiveTask.BackColor = System.Drawing.Color.Green;
			this.btActiveTask.ButtonText = "[ btActiveTask ]";
			this.btActiveTask.ForeColor = System.Drawing.Color.White;
			this.btActiveTask.GlowColor = System.Drawing.Color.Lime;
			this.btActiveTask.Image = ((System.Drawing.Image)(resources.GetObject("btActiveTask.Image")));
			this.btActiveTask.Location = new System.Drawing.Point(24, 63);
			this.btActiveTask.Name = "btActiveTask";
			this.btActiveTask.Size = new System.Drawing.Size(190, 35);
			this.btActiveTask.TabIndex = 0;
			this.btActiveTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btActiveTask.Click += new System.EventHandler(this.btSetTaskActive_Click);
			// 
			// lbTaskDescriptionContent
			// 
			this.lbTaskDescriptionContent.BackColor = System.Drawing.Color.White;
			this.lbTaskDescriptionContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbTaskDescriptionContent.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lbTaskDescriptionContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbTaskDescriptionContent.ForeColor = System.Drawing.Color.Gray;
			this.lbTaskDescriptionContent.Location = new System.Drawing.Point(23, 156);
			this.lbTaskDescriptionContent.Name = "lbTaskDescriptionContent";
			this.lbTaskDescriptionContent.ReadOnly = true;
			this.lbTaskDescriptionContent.Size = new System.Drawing.Size(702, 177);
			this.lbTaskDescriptionContent.TabIndex = 22;
			this.lbTaskDescriptionContent.Text = "[ lbTaskDescriptionContent ]";
			// 
			// pnWelcomePanel
			// 
			this.pnWelcomePanel.BackColor = System.Drawing.Color.White;
			this.pnWelcomePanel.Controls.Add(this.pnHistory);
			this.pnWelcomePanel.Controls.Add(this.lbWelcome);
			this.pnWelcomePanel.Controls.Add(this.lbProjectsHistoryTitle);
			this.pnWelcomePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnWelcomePanel.Location = new System.Drawing.Point(0, 0);
			this.pnWelcomePanel.Name = "pnWelcomePanel";
			this.pnWelcomePanel.Size = new System.Drawing.Size(744, 633);
			this.pnWelcomePanel.TabIndex = 3;
			// 
			// pnHistory
			// 
			this.pnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnHistory.Location = new System.Drawing.Point(24, 87);
			this.pnHistory.Name = "pnHistory";
			this.pnHistory.Size = new System.Drawing.Size(699, 178);
			this.pnHistory.TabIndex = 12;
			// 
			// lbWelcome
			// 
			this.lbWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbWelcome.ForeColor = System.Drawing.Color.Gray;
			this.lbWelcome.Location = new System.Drawing.Point(3, 9);
			this.lbWelcome.Name = "lbWelcome";
			this.lbWelcome.Size = new System.Drawing.Size(738, 51);
			this.lbWelcome.TabIndex = 10;
			this.lbWelcome.Text = "[ lbWelcome ]";
			this.lbWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbProjectsHistoryTitle
			// 
			this.lbProjectsHistoryTitle.AutoSize = true;
			this.lbProjectsHistoryTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbProjectsHistoryTitle.Location = new System.Drawing.Point(20, 63);
			this.lbProjectsHistoryTitle.Name = "lbProjectsHistoryTitle";
			this.lbProjectsHistoryTitle.Size = new System.Drawing.Size(85, 13);
			this.lbProjectsHistoryTitle.TabIndex = 9;
			this.lbProjectsHistoryTitle.Text = "[ lbLastProjects ]";
			// 
			// pnReleaseDetails
			// 
			this.pnReleaseDetails.BackColor = System.Drawing.Color.White;
			this.pnReleaseDetails.Controls.Add(this.lbReleaseDescriptionContent);
			this.pnReleaseDetails.Controls.Add(this.lbReleaseDescriptionTitle);
			this.pnReleaseDetails.Controls.Add(this.pnReleaseDetailsHeader);
			this.pnReleaseDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnReleaseDetails.Location = new System.Drawing.Point(0, 0);
			this.pnReleaseDetails.Name = "pnReleaseDetails";
			this.pnReleaseDetails.Size = new System.Drawing.Size(744, 633);
			this.pnReleaseDetails.TabIndex = 1;
			// 
			// lbReleaseDescriptionContent
			// 
			this.lbReleaseDescriptionContent.BackColor = System.Drawing.Color.White;
			this.lbReleaseDescriptionContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbReleaseDescriptionContent.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lbReleaseDescriptionContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbReleaseDescriptionContent.ForeColor = System.Drawing.Color.Gray;
			this.lbReleaseDescriptionContent.Location = new System.Drawing.Point(23, 156);
			this.lbReleaseDescriptionContent.Name = "lbReleaseDescriptionContent";
			this.lbReleaseDescriptionContent.ReadOnly = true;
			this.lbReleaseDescriptionContent.Size = new System.Drawing.Size(698, 459);
			this.lbReleaseDescriptionContent.TabIndex = 11;
			this.lbReleaseDescriptionContent.Text = "";
			// 
			// lbReleaseDescriptionTitle
			// 
			this.lbReleaseDescriptionTitle.AutoSize = true;
			this.lbReleaseDescriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbReleaseDescriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbReleaseDescriptionTitle.Location = new System.Drawing.Point(20, 133);
			this.lbReleaseDescriptionTitle.Name = "lbReleaseDescriptionTitle";
			this.lbReleaseDescriptionTitle.Size = new System.Drawing.Size(205, 20);
			this.lbReleaseDescriptionTitle.TabIndex = 9;
			this.lbReleaseDescriptionTitle.Text = "[ lbReleaseDescriptionTitle ]";
			// 
			// pnReleaseDetailsHeader
			// 
			this.pnReleaseDetailsHeader.Controls.Add(this.btEditRelease);
			this.pnReleaseDetailsHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnReleaseDetailsHeader.Location = new System.Drawing.Point(0, 0);
			this.pnReleaseDetailsHeader.Name = "pnReleaseDetailsHeader";
			this.pnReleaseDetailsHeader.Size = new System.Drawing.Size(744, 124);
			this.pnReleaseDetailsHeader.SubTitle = "[ Release Informations ]";
			this.pnReleaseDetailsHeader.SubtitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnReleaseDetailsHeader.TabIndex = 8;
			this.pnReleaseDetailsHeader.Title = "[ Release ]";
			this.pnReleaseDetailsHeader.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btEditRelease
			// 
			this.btEditRelease.BackColor = System.Drawing.Color.SteelBlue;
			this.btEditRelease.ButtonText = "[ btEditRelease ]";
			this.btEditRelease.ForeColor = System.Drawing.Color.White;
			this.btEditRelease.GlowColor = System.Drawing.Color.Cyan;
			this.btEditRelease.Image = ((System.Drawing.Image)(resources.GetObject("btEditRelease.Image")));
			this.btEditRelease.Location = new System.Drawing.Point(24, 63);
			this.btEditRelease.Name = "btEditRelease";
			this.btEditRelease.Size = new System.Drawing.Size(198, 35);
			this.btEditRelease.TabIndex = 4;
			this.btEditRelease.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditRelease.Click += new System.EventHandler(this.btEditRelease_Click);
			// 
			// pnTaskGroupDetails
			// 
			this.pnTaskGroupDetails.BackColor = System.Drawing.Color.White;
			this.pnTaskGroupDetails.Controls.Add(this.lbTaskGroupDescriptionContent);
			this.pnTaskGroupDetails.Controls.Add(this.lbTaskGroupChangeLogDescriptionContent);
			this.pnTaskGroupDetails.Controls.Add(this.lbTaskGroupDescriptionTitle);
			this.pnTaskGroupDetails.Controls.Add(this.lbTaskGroupChangeLogDescriptionTitle);
			this.pnTaskGroupDetails.Controls.Add(this.pnTaskGroupDetailsHeader);
			this.pnTaskGroupDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnTaskGroupDetails.Location = new System.Drawing.Point(0, 0);
			this.pnTaskGroupDetails.Name = "pnTaskGroupDetails";
			this.pnTaskGroupDetails.Size = new System.Drawing.Size(744, 633);
			this.pnTaskGroupDetails.TabIndex = 2;
			// 
			// lbTaskGroupDescriptionContent
			// 
			this.lbTaskGroupDescriptionContent.BackColor = System.Drawing.Color.White;
			this.lbTaskGroupDescriptionContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbTaskGroupDescriptionContent.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lbTaskGroupDescriptionContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbTaskGroupDescriptionContent.ForeColor = System.Drawing.Color.Gray;
			this.lbTaskGroupDescriptionContent.Location = new System.Drawing.Point(23, 156);
			this.lbTaskGroupDescriptionContent.Name = "lbTaskGroupDescriptionContent";
			this.lbTaskGroupDescriptionContent.ReadOnly = true;
			this.lbTaskGroupDescriptionContent.Size = new System.Drawing.Size(702, 177);
			this.lbTaskGroupDescriptionContent.TabIndex = 20;
			this.lbTaskGroupDescriptionContent.Text = "[ lbTaskGroupDescriptionContent ]";
			// 
			// lbTaskGroupChangeLogDescriptionContent
			// 
			this.lbTaskGroupChangeLogDescriptionContent.BackColor = System.Drawing.Color.White;
			this.lbTaskGroupChangeLogDescriptionContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbTaskGroupChangeLogDescriptionContent.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lbTaskGroupChangeLogDescriptionContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbTaskGroupChangeLogDescriptionContent.ForeColor = System.Drawing.Color.Gray;
			this.lbTaskGroupChangeLogDescriptionContent.Location = new System.Drawing.Point(23, 359);
			this.lbTaskGroupChangeLogDescriptionContent.Name = "lbTaskGroupChangeLogDescriptionContent";
			this.lbTaskGroupChangeLogDescriptionContent.ReadOnly = true;
			this.lbTaskGroupChangeLogDescriptionContent.Size = new System.Drawing.Size(702, 177);
			this.lbTaskGroupChangeLogDescriptionContent.TabIndex = 19;
			this.lbTaskGroupChangeLogDescriptionContent.Text = "[ lbTaskGroupChangeLogDescriptionContent ]";
			// 
			// lbTaskGroupDescriptionTitle
			// 
			this.lbTaskGroupDescriptionTitle.AutoSize = true;
			this.lbTaskGroupDescriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTaskGroupDescriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbTaskGroupDescriptionTitle.Location = new System.Drawing.Point(20, 133);
			this.lbTaskGroupDescriptionTitle.Name = "lbTaskGroupDescriptionTitle";
			this.lbTaskGroupDescriptionTitle.Size = new System.Drawing.Size(225, 20);
			this.lbTaskGroupDescriptionTitle.TabIndex = 15;
			this.lbTaskGroupDescriptionTitle.Text = "[ lbTaskGroupDescriptionTitle ]";
			// 
			// lbTaskGroupChangeLogDescriptionTitle
			// 
			this.lbTaskGroupChangeLogDescriptionTitle.AutoSize = true;
			this.lbTaskGroupChangeLogDescriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTaskGroupChangeLogDescriptionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(99)))), ((int)(((byte)(157)))));
			this.lbTaskGroupChangeLogDescriptionTitle.Location = new System.Drawing.Point(20, 336);
			this.lbTaskGroupChangeLogDescriptionTitle.Name = "lbTaskGroupChangeLogDescriptionTitle";
			this.lbTaskGroupChangeLogDescriptionTitle.Size = new System.Drawing.Size(229, 20);
			this.lbTaskGroupChangeLogDescriptionTitle.TabIndex = 17;
			this.lbTaskGroupChangeLogDescriptionTitle.Text = "[ lbChangeLogDescriptionTitle ]";
			// 
			// pnTaskGroupDetailsHeader
			// 
			this.pnTaskGroupDetailsHeader.Controls.Add(this.btEditTaskGroup);
			this.pnTaskGroupDetailsHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTaskGroupDetailsHeader.Location = new System.Drawing.Point(0, 0);
			this.pnTaskGroupDetailsHeader.Name = "pnTaskGroupDetailsHeader";
			this.pnTaskGroupDetailsHeader.Size = new System.Drawing.Size(744, 124);
			this.pnTaskGroupDetailsHeader.SubTitle = "[ TaskGroup Informations ]";
			this.pnTaskGroupDetailsHeader.SubtitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnTaskGroupDetailsHeader.TabIndex = 8;
			this.pnTaskGroupDetailsHeader.Title = "[ TaskGroup ]";
			this.pnTaskGroupDetailsHeader.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btEditTaskGroup
			// 
			this.btEditTaskGroup.BackColor = System.Drawing.Color.SteelBlue;
			this.btEditTaskGroup.ButtonText = "[ btEditTaskGroup ]";
			this.btEditTaskGroup.ForeColor = System.Drawing.Color.White;
			this.btEditTaskGroup.GlowColor = System.Drawing.Color.Cyan;
			this.btEditTaskGroup.Image = ((System.Drawing.Image)(resources.GetObject("btEditTaskGroup.Image")));
			this.btEditTaskGroup.Location = new System.Drawing.Point(24, 63);
			this.btEditTaskGroup.Name = "btEditTaskGroup";
			this.btEditTaskGroup.Size = new System.Drawing.Size(190, 35);
			this.btEditTaskGroup.TabIndex = 3;
			this.btEditTaskGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditTaskGroup.Click += new System.EventHandler(this.btEditTaskGroup_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(989, 704);
			this.Controls.Add(this.scMainSplitContainer);
			this.Controls.Add(this.tsMainToolStrip);
			this.Controls.Add(this.mnuMainMenu);
			this.Controls.Add(this.sbMainStatusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(908, 740);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "LTodo";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.mnuMainMenu.ResumeLayout(false);
			this.mnuMainMenu.PerformLayout();
			this.tsMainToolStrip.ResumeLayout(false);
			this.tsMainToolStrip.PerformLayout();
			this.cmsContextMenu.ResumeLayout(false);
			this.cmsPluginsListMenu.ResumeLayout(false);
			this.sbMainStatusBar.ResumeLayout(false);
			this.sbMainStatusBar.PerformLayout();
			this.scMainSplitContainer.Panel1.ResumeLayout(false);
			this.scMainSplitContainer.Panel2.ResumeLayout(false);
			this.scMainSplitContainer.ResumeLayout(false);
			this.scTreeViewsContainer.Panel1.ResumeLayout(false);
			this.scTreeViewsContainer.Panel2.ResumeLayout(false);
			this.scTreeViewsContainer.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnTaskDetails.ResumeLayout(false);
			this.pnTaskDetails.PerformLayout();
			this.pnTaskDetailsHeader.ResumeLayout(false);
			this.pnWelcomePanel.ResumeLayout(false);
			this.pnWelcomePanel.PerformLayout();
			this.pnReleaseDetails.ResumeLayout(false);
			this.pnReleaseDetails.PerformLayout();
			this.pnReleaseDetailsHeader.ResumeLayout(false);
			this.pnTaskGroupDetails.ResumeLayout(false);
			this.pnTaskGroupDetails.PerformLayout();
			this.pnTaskGroupDetailsHeader.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainForm()
        {
            // Must come first: every line below sets properties on controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // Designer fonts are replaced with the private font family, so InitializeApplication
            // must already have loaded the font files.
            this.btAbortTask.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);
            this.btActiveTask.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);
            this.btEditRelease.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);
            this.btEditTask.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);
            this.btEditTaskGroup.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);
            this.btFinishTask.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);

            // Headers get a large 16.5 pt title and an 8 pt subtitle; TitlePanel draws both
            // strings with these fonts.
            this.pnReleaseDetailsHeader.TitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 16.5f, System.Drawing.GraphicsUnit.Point);
            this.pnReleaseDetailsHeader.SubtitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.GraphicsUnit.Point);
            this.pnTaskGroupDetailsHeader.TitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 16.5f, System.Drawing.GraphicsUnit.Point);
            this.pnTaskGroupDetailsHeader.SubtitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.GraphicsUnit.Point);
            this.pnTaskDetailsHeader.TitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 16.5f, System.Drawing.GraphicsUnit.Point);
            this.pnTaskDetailsHeader.SubtitleFont = new System.Drawing.Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.GraphicsUnit.Point);

            // Section titles stay at 12 pt and body text at 9.75 pt, the same sizes the designer
            // set, now in the private family.
            this.lbTaskDescriptionTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskDescriptionContent.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9.75f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskChangeLogDescriptionTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskChangeLogDescriptionContent.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9.75f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskGroupDescriptionTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskGroupDescriptionContent.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9.75f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskGroupChangeLogDescriptionTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            this.lbTaskGroupChangeLogDescriptionContent.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9.75f, System.Drawing.GraphicsUnit.Point);
            this.lbReleaseDescriptionTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            this.lbReleaseDescriptionContent.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9.75f, System.Drawing.GraphicsUnit.Point);

            this.lbProjectsHistoryTitle.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 12f, System.Drawing.GraphicsUnit.Point);
            // The plugin label and the welcome text also switch to the private family, at 9 pt and
            // 16 pt.
            this.lbAssociatedPlugins.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 9f, System.Drawing.GraphicsUnit.Point);

            this.lbWelcome.Font = new System.Drawing.Font(Program.PrivateFonts.Families[0], 16f, System.Drawing.GraphicsUnit.Point);

            // Configure application informations
            this.Text = Application.ProductName + " " + Application.ProductVersion.ToString();
			// The designer sets the tray icon visible already; this adds only the tooltip text
			// when tray mode is on.
			if (Program.configuration.ReduceInTray)
			{
				this.niTrayIcon.Visible = true;
				this.niTrayIcon.Text = "L-Todo";
			}

            // Event handlers
            Program.ProjectLoaded += new EventHandler(this.Program_ProjectLoaded);

            // Localized texts are applied after the event hookup and before the tree brushes are
            // created.
            ReloadLocalizedStrings();

            // Version, code name and task fonts feed both DrawNode and GetProjectNodeBounds, so
            // changing a size here changes the painted text and the clickable width together.
            this.releaseVersionFont = new Font(Program.PrivateFonts.Families[0], 10.5f, System.Drawing.FontStyle.Regular);
            this.releaseNameFont = new Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.FontStyle.Italic);
            this.taskFont = new Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.FontStyle.Regular);

            // White brush that clears rows in the tree and in the plugin list.
            this.defaultNodeBackgroundBrush = new SolidBrush(System.Drawing.Color.White);

            // Gradient spans exactly one item height from y=0, so the fill lines up with rows of
            // ItemHeight 20.
            this.selectedNodeBackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, tvProjectTree.ItemHeight), System.Drawing.Color.FromArgb(232, 246, 253), System.Drawing.Color.FromArgb(198, 235, 255));
            // Border colour for the selected row; the pen built from it below outlines the rounded
            // selection path in both lists.
            this.selectedNodeBorderBrush = new SolidBrush(Color.FromArgb(150, 190, 215));
            this.selectedNodeBorderPen = new System.Drawing.Pen(this.selectedNodeBorderBrush, 1f);

            // Release versions are painted in blue and code names in grey; both brushes are fixed
            // and are not rebuilt from the configuration.
            this.releaseVersionBrush = new SolidBrush(Color.FromArgb(16, 97, 166));
            this.releaseNameBrush = new SolidBrush(Color.Gray);

            // Task colour brushes are built from configuration, so changes from the options dialog
            // can rebuild them.
            this.RecreateFontBrushes();

            // Plugin names use the same blue as release versions and an 8 pt regular font.
            this.usedPluginFont = new Font(Program.PrivateFonts.Families[0], 8f, System.Drawing.FontStyle.Regular);
            this.usedPluginBrush = new SolidBrush(Color.FromArgb(16, 97, 166));

            // Load projet by configuration
            if (Program.currentProject != null)
            {
                // Generate Project's Tree
                GenerateProjectTree(Program.currentProject);
                // Uses the same steps as opening a project, for the case where a project is
                // already loaded when the form is built.
                this.GenerateUsedPluginsList();

                // Acces rapide
                for (int i = 0; i < Program.currentProject.Releases.Length; i++)
                {
                    // Each release raises Done so the user is offered a change log; releases added
                    // later are hooked up in AddRelease.
                    Program.currentProject.Releases[i].Done += new EventHandler(this.release_Done);
                }

                // Turns on the controls that stay disabled while no project is open: the plugin
                // label and the two save menu items.
                this.lbAssociatedPlugins.Enabled = true;
                this.mnuFile_btSaveProject.Enabled = true;
                this.mnuFile_btSaveProjectAs.Enabled = true;
                this.tsMainToolStrip_btSaveProject.Enabled = true;

                // The Project menu, which holds archive creation, appears only once a project is
                // open.
                this.mnuProject.Visible = true;

                // A project that was just loaded matches its file, so closing straight away asks
                // nothing.
                this.currentProjectMustBeSaved = false;
                this.pnWelcomePanel.Visible = false;
                // Window title and tray tooltip both carry the project name, in the same format
                // used after opening or creating a project.
                this.Text = "LTodo " + Application.ProductVersion + " - " + Program.currentProject.Name;
                this.niTrayIcon.Text = "L-Todo - " + Program.currentProject.Name;
            }

			// Runs whether or not a project was loaded, so the File menu and welcome panel always
			// list the stored history.
			this.RebuildHistory();
        }

		/// <summary>
		/// Disposes the old brushes before replacing them so repeated option changes do not leak
		/// GDI handles.
		/// </summary>
		private void RecreateFontBrushes()
		{
			// On the first call, from the constructor, all four fields are still null and nothing
			// is disposed.
			if (this.defaultTaskBrush != null)
				this.defaultTaskBrush.Dispose();

			if (this.doneTaskBrush != null)
				this.doneTaskBrush.Dispose();

			if (this.abortedTaskBrush != null)
				this.abortedTaskBrush.Dispose();

			if (this.activeTaskBrush != null)
				this.activeTaskBrush.Dispose();

			// Colours are stored as ARGB integers in the configuration.
			this.defaultTaskBrush = new SolidBrush(Color.FromArgb(Program.configuration.DefaultTaskColor));
			this.doneTaskBrush = new SolidBrush(Color.FromArgb(Program.configuration.DoneTaskColor));
			this.abortedTaskBrush = new SolidBrush(Color.FromArgb(Program.configuration.AbortedTaskColor));
			this.activeTaskBrush = new SolidBrush(Color.FromArgb(Program.configuration.ActiveTaskColor));
		}

        #endregion

        #endregion

        #region Properties

        #endregion

        #region Methods protected

		/// <summary>
		/// Rebuild navigation menu and history
		/// </summary>
		private void RebuildHistory()
		{
			// Child controls are disposed before Clear, because Clear only detaches them.
			// Disposing removes a control from the collection, so the loop runs from the end.
			for (int i = this.pnHistory.Controls.Count - 1; i >= 0; i--)
			{
				this.pnHistory.Controls[i].Dispose();
			}
			this.pnHistory.Controls.Clear();

			// History items sit between the two File menu separators. RemoveAt(firstIndex)
			// repeated shifts the next item into place. Example: separators at 4 and 7 remove
			// items 5 and 6.
			int firstIndex = this.mnuFile.DropDownItems.IndexOf(this.mnuFile_Separator1) + 1;
			// When the separators are adjacent, lastIndex is less than firstIndex and nothing is
			// removed. Example: separators at 4 and 5 give first 5 and last 4.
			int lastIndex = this.mnuFile.DropDownItems.IndexOf(this.mnuFile_Separator2) - 1;
			for (int i = firstIndex; i <= lastIndex; i++)
			{
				this.mnuFile.DropDownItems.RemoveAt(firstIndex);
			}

			// With an empty history one disabled placeholder goes in the menu and a grey label
			// goes on the welcome panel.
			if (Program.configuration.LastProjects.Count == 0)
			{
				// The menu gets one disabled item with the empty-history text, inserted before the
				// second separator, so it is removed like any history item on the next rebuild.
				ToolStripMenuItem Item = new ToolStripMenuItem(Program.resourceManager.GetString("MainForm.Menu.HistoryEmpty"));
				Item.Enabled = false;
				int index = this.mnuFile.DropDownItems.IndexOf(this.mnuFile_Separator2);
				this.mnuFile.DropDownItems.Insert(index, Item);

				Label lbEmptyHistory = new Label();
				lbEmptyHistory.Text = Program.resourceManager.GetString("MainForm.Menu.HistoryEmpty");
				// The label uses the private font family at 8.25 pt, the same size as the history
				// links below.
				lbEmptyHistory.Font = new Font(Program.privateFonts.Families[0], 8.25f, FontStyle.Regular);
				lbEmptyHistory.ForeColor = Color.Gray;
				
				// Size
				lbEmptyHistory.AutoSize = false;

				lbEmptyHistory.Location = new Point(20, 00);
				lbEmptyHistory.TextAlign = ContentAlignment.TopLeft;
				// AutoSize is off and the label takes the whole size of pnHistory, so long text
				// wraps inside the panel instead of growing it.
				lbEmptyHistory.Size = this.pnHistory.Size;
				
				this.pnHistory.Controls.Add(lbEmptyHistory);
			}

			// With an empty list this loop runs zero times, so only the branch above adds
			// anything.
			for (int i = 0; i < Program.configuration.LastProjects.Count; i++)
			{
				// Empty entries are skipped rather than shown as blank rows.
				if (Program.configuration.LastProjects[i] != string.Empty)
				{
					Panel panel = new Panel();
					// Each row is a panel as wide as pnHistory and 25 px high, so the flow panel
					// places each row on its own line.
					panel.Size = new Size(this.pnHistory.Width, 25);

					Label lbProjectPath = new Label();
					// The label text is the full path; the click handler loads the file named by
					// this text.
					lbProjectPath.Text = Program.configuration.LastProjects[i];
					// Underlined grey text with a hand cursor makes the path look like a link.
					lbProjectPath.Font = new Font(Program.privateFonts.Families[0], 8.25f, FontStyle.Underline);
					lbProjectPath.ForeColor = Color.FromArgb(110, 115, 125);

					// Size
					lbProjectPath.AutoSize = true;

					// The label starts at x = 20, leaving room for the 16 px file icon that sits
					// at the panel's origin.
					lbProjectPath.Location = new Point(20, 00);
					lbProjectPath.Cursor = Cursors.Hand;
					// The same path also gets a menu item below; both routes end in
					// LoadHistoryElement.
					lbProjectPath.Click += new EventHandler(elementLabel_Click);

					PictureBox pictureBox = new PictureBox();
					pictureBox.Image = LTodo.Properties.Resources.PLTFile;
					pictureBox.Size = new Size(16, 16);

					panel.Controls.Add(pictureBox);
					panel.Controls.Add(lbProjectPath);
					// The row is added to pnHistory, whose Controls are disposed at the start of
					// the next rebuild.
					this.pnHistory.Controls.Add(panel);

					ToolStripMenuItem item = new ToolStripMenuItem(Program.configuration.LastProjects[i]);
					// elementMenuItem_Click reads the path back from the item's Text.
					item.Click += new EventHandler(this.elementMenuItem_Click);

					// Inserting just before the second separator keeps the entries in list order.
					int index = this.mnuFile.DropDownItems.IndexOf(this.mnuFile_Separator2);
					this.mnuFile.DropDownItems.Insert(index, item);
				}
			}
		}

		/// <summary>
		/// Load the given project
		/// </summary>
		private void LoadHistoryElement(String path)
		{
			// A missing file is not opened; the user may drop it from the history.
			if (!File.Exists(path))
			{
				// The resource string is formatted with the path; Yes removes the entry from the
				// configured list, No keeps it.
				if (MessageBox.Show(String.Format(Program.resourceManager.GetString("Global.Messages.HistoryFileNotFound"), path), String.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Program.configuration.LastProjects.Remove(path);
				}
			}
			else
			{
				// As in OpenProject: unsaved changes are offered for saving, Cancel keeps the
				// current project, and the old project is closed before loading.
				DialogResult result;
				// Only Cancel stops the load; Yes saves first and No goes on without saving.
				CheckIfProjectMustBeSaved(out result);
				if (result == DialogResult.Cancel)
					return;

				// The old project is closed before loading, so an IOException below leaves no
				// project open.
				CloseCurrentProject();

				try
				{
					// LoadProjectFromFile raises ProjectLoaded, which already rebuilds the tree
					// and plugin list; the code below repeats part of that.
					Program.LoadProjectFromFile(path);

					// Generate Project's Tree
					GenerateProjectTree(Program.currentProject);

					// Acces rapide
					if (Program.currentProject.Releases != null)
					{
						// Each loaded release gets the release_Done handler, so finishing it later
						// offers a change log.
						for (int i = 0; i < Program.currentProject.Releases.Length; i++)
						{
							Program.currentProject.Releases[i].Done += new EventHandler(this.release_Done);
						}

						// Sauvegarde
						this.currentProjectMustBeSaved = false;

                        
						// Disparition de la page d'acceuil
						this.pnWelcomePanel.Visible = false;

						// Activation des boutons du menu
						this.tsMainToolStrip_btNewRelease.Enabled = true;
						// Mise à jour titre
						this.Text = "LTodo " + Application.ProductVersion + " - " + Program.currentProject.Name;
						//Nom de l'icone dans la barre des tâches
						this.niTrayIcon.Text = "L-Todo - " + Program.currentProject.Name;

                        // Mise à jour de la la liste des plugins associés
                        this.GenerateUsedPluginsList();

                        // Activation des menus de sauvegarde
                        this.lbAssociatedPlugins.Enabled = true;
                        // These save controls and the plugin label are enabled only when Releases
                        // is not null.
                        this.mnuFile_btSaveProject.Enabled = true;
                        this.mnuFile_btSaveProjectAs.Enabled = true;
                        this.tsMainToolStrip_btSaveProject.Enabled = true;

					}
				} catch (IOException e)
				{
					// Only IOException is caught and shown; other exceptions from loading leave
					// this method.
					MessageBox.Show(e.Message);
				}
			}

			// Runs on every path so a removed or newly loaded file is reflected and stored.
			RebuildHistory();
			// Saves the configuration, which stores any history entry removed above.
			Program.SaveConfiguration();
		}

        /// <summary>
        /// Remove selected element in the currentProject and in treeView
        /// </summary>
        private void RemoveSelectedElement()
        {
            // Asks first; the model and the tree are changed only on Yes.
            if (MessageBox.Show(Program.resourceManager.GetString("Global.Messages.DeleteConfirmation"), String.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The branch comes from selectedElementType; each one asks the owning container to
                // remove the element from the model.
                if (selectedElementType == typeof(ProjectRelease))
                {
                    // Releases are removed through the project itself; groups and tasks go through
                    // their Parent.
                    Program.currentProject.RemoveRelease((ProjectRelease)selectedElement);
                }
                else if (selectedElementType == typeof(TaskGroup))
                {
                    // tg.Parent is the release or group holding it; passing true marks a real
                    // delete.
                    TaskGroup tg = (TaskGroup)selectedElement;
                    // The second argument is true here and false on drag and drop, where the
                    // element is moved rather than deleted.
                    tg.Parent.RemoveTaskGroup(tg, true);
                }
                else if (selectedElementType == typeof(Task))
                {
                    Task task = (Task)selectedElement;
                    // Tasks are removed from their owning task group in the same way.
                    task.Parent.RemoveTask(task, true);
                }

                // Both fields are cleared so that no handler acts on the removed element before
                // the next selection sets them again.
                selectedElement = null;
                selectedElementType = null;

                // Assumes the selected tree node is the node of selectedElement; both must stay in
                // sync.
                this.tvProjectTree.SelectedNode.Remove();

                // Removing the node also removes its subtree, matching the model, which removed
                // the element with its children.
                currentProjectMustBeSaved = true;
            }
        }

        /// <summary>
        /// Check if the current project must be saved and choose what is to do
        /// </summary>
        private void CheckIfProjectMustBeSaved(out DialogResult result)
        {
            // Returns None when nothing needs saving, so callers go on; they stop only on Cancel.
            result = DialogResult.None;

            // With a clean project the user is not asked and result stays None.
            if (currentProjectMustBeSaved)
            {
                // No saves the project without writing it; Cancel lets the caller abort the
                // action.
                result = MessageBox.Show(Program.resourceManager.GetString("Global.Messages.AskForSaving"), String.Empty, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only Yes triggers work here; No and Cancel go back to the caller as the answer.
                switch (result)
                {
                    case DialogResult.Yes:
                        // SaveProject may open a Save As dialog for a project without a path. The
                        // result stays Yes even if that dialog is cancelled, and callers check
                        // only for Cancel.
                        this.SaveProject();
                        break;
                }
            }
        }

        /// <summary>
        /// Load string to the correct localized resource.
        /// </summary>
        private void ReloadLocalizedStrings()
        {
			# region MainForm

			// MainForm Menus
			this.mnuFile.Text = Program.resourceManager.GetString("MainForm.Menu.FileMenu");
			// Every text comes from Program.resourceManager. The options handler calls
			// Program.ChangeUICulture before this, so the strings follow the newly chosen culture.
			this.mnuFile_btNewProject.Text = Program.resourceManager.GetString("MainForm.Menu.NewProject");
			this.mnuFile_btOpenProject.Text = Program.resourceManager.GetString("MainForm.Menu.OpenProject");
			this.mnuFile_btSaveProject.Text = Program.resourceManager.GetString("MainForm.Menu.SaveProject");
			this.mnuFile_btSaveProjectAs.Text = Program.resourceManager.GetString("MainForm.Menu.SaveProjectAs");
			this.mnuFile_btQuit.Text = Program.resourceManager.GetString("MainForm.Menu.Quit");

			// The Project menu texts are set here even while the menu is hidden.
			this.mnuProject.Text = Program.resourceManager.GetString("MainForm.Menu.ProjectMenu");
			this.mnuProject_CreateArchive.Text = Program.resourceManager.GetString("MainForm.Menu.CreateProjectArchive");

			this.mnuOptions.Text = Program.resourceManager.GetString("MainForm.Menu.OptionsMenu");
			this.mnuOptions_btParameters.Text = Program.resourceManager.GetString("MainForm.Menu.ParametersButton");

			this.mnuHelp.Text = Program.resourceManager.GetString("MainForm.Menu.HelpMenu");
			this.mnuHelp_btAbout.Text = Program.resourceManager.GetString("MainForm.Menu.AboutButton");

			// MainForm Toolbar
			this.tsMainToolStrip_btNewRelease.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewRelease");
			// The New buttons show text next to their icons; the icon-only project buttons get
			// tooltips instead, reusing the File menu keys.
			this.tsMainToolStrip_btNewTaskGroup.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewTaskGroup");
			this.tsMainToolStrip_btNewTask.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewTask");
			this.tsMainToolStrip_btNewProject.ToolTipText = Program.resourceManager.GetString("MainForm.Menu.NewProject");
			this.tsMainToolStrip_btOpenProject.ToolTipText = Program.resourceManager.GetString("MainForm.Menu.OpenProject");
			this.tsMainToolStrip_btSaveProject.ToolTipText = Program.resourceManager.GetString("MainForm.Menu.SaveProject");

			#endregion

			#region WelcomePanel

			// Welcome text and history title are reloaded, but history rows keep the empty-history
			// text from the last RebuildHistory.
			this.lbWelcome.Text = Program.resourceManager.GetString("WelcomePanel.Messages.Welcome");
			this.lbProjectsHistoryTitle.Text = Program.resourceManager.GetString("WelcomePanel.Messages.HistoryTitle");

			#endregion

			#region ProjectTree's Nodes Informations Panels

			// Task informations panel
			this.lbTaskDescriptionTitle.Text = Program.resourceManager.GetString("Global.Messages.DescriptionTitle");
			this.lbTaskChangeLogDescriptionTitle.Text = Program.resourceManager.GetString("Global.Messages.ChangeLogDescriptionTitle");
			// TitleButton takes its caption through ButtonText, not Text.
			this.btActiveTask.ButtonText = Program.resourceManager.GetString("Task.Buttons.ActiveTask");
			this.btFinishTask.ButtonText = Program.resourceManager.GetString("Task.Buttons.FinishTask");
			this.btAbortTask.ButtonText = Program.resourceManager.GetString("Task.Buttons.AbortTask");
			this.btEditTask.ButtonText = Program.resourceManager.GetString("Task.Buttons.EditTask");

			// TaskGroup informations panel
			this.lbTaskGroupDescriptionTitle.Text = Program.resourceManager.GetString("Global.Messages.DescriptionTitle");
			// Description and change log titles use the same global keys on the task, task group
			// and release panels.
			this.lbTaskGroupChangeLogDescriptionTitle.Text = Program.resourceManager.GetString("Global.Messages.ChangeLogDescriptionTitle");
			this.btEditTaskGroup.ButtonText = Program.resourceManager.GetString("TaskGroup.Buttons.EditTaskGroup");

			// Release informations panel
			this.lbReleaseDescriptionTitle.Text = Program.resourceManager.GetString("Global.Messages.DescriptionTitle");
			this.btEditRelease.ButtonText = Program.resourceManager.GetString("Release.Buttons.EditRelease");

			#endregion

			#region ProjectTreeViews' ContextMenus (Right click)

			// Release
			this.cmsContextMenu_btGenerateReleaseChangeLog.Text = Program.resourceManager.GetString("MainForm.ContextMenus.Release.GenerateChangeLog");

			// Delete and the New commands reuse keys shared with the toolbar where the texts are
			// the same.
			this.cmsContextMenu_btDeleteElement.Text = Program.resourceManager.GetString("MainForm.ContextMenus.DeleteElement");

			this.cmsContextMenu_btNewRelease.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewRelease");
			this.cmsContextMenu_btNewTaskGroup.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewTaskGroup");
			this.cmsContextMenu_btNewTask.Text = Program.resourceManager.GetString("MainForm.Toolbar.NewTask");

			// TaskGroup / Task
			this.cmsContextMenu_btEditElement.Text = Program.resourceManager.GetString("MainForm.Toolbar.EditElement");

			#endregion

			#region ProjectPlugins

			// Texts for the plugin list's Add and Remove commands.
			this.cmsPluginsListMenu_btAddPlugin.Text = Program.resourceManager.GetString("MainForm.ContextMenus.AddPlugin");
			this.cmsPluginsListMenu_btRemovePlugin.Text = Program.resourceManager.GetString("MainForm.ContextMenus.RemovePlugin");

			#endregion

			#region StatusBar

			// The status bar link text also comes from resources.
			this.lbIconCredits.Text = Program.resourceManager.GetString("About.IconCredits");

			#endregion

            #region Project ressources panel

            // Label above the plugin list.
            this.lbAssociatedPlugins.Text = Program.resourceManager.GetString("MainForm.Messages.AssociatedPlugins");

            #endregion
        }

		#endregion

		#region Events

		/// <summary>
		/// Minimum sizes are set at load time rather than in the designer; these values replace the
		/// designer minimum.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
            // The tree side keeps at least 300 px and the details side at least 570 px.
            this.scMainSplitContainer.Panel1MinSize = 300;
            this.scMainSplitContainer.Panel2MinSize = 570;
            // Replaces the designer's 908 x 740 minimum with 1000 x 600: the window must be wider
            // but may be shorter.
            this.MinimumSize = new Size(1000, 600);


		}

		/// <summary>
		/// Called on every resize. It either hides the window when minimizing in tray mode or
		/// records the state to restore later.
		/// </summary>
		private void MainForm_Resize(object sender, EventArgs e)
		{
			// If the program is reduce in tray :
			if (Program.configuration.ReduceInTray && this.WindowState == FormWindowState.Minimized)
			{
				// Hidden windows leave the taskbar; the tray icon's double click brings the window
				// back.
				this.Hide();
				// Returning early keeps restoreState at the last state before minimizing, so the
				// restore returns to Normal or Maximized.
				return;
			}

			// Without tray mode, every state including Minimized is recorded here.
			restoreState = this.WindowState;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult result;
			// Cancel in the save prompt keeps the form open.
			this.CheckIfProjectMustBeSaved(out result);

			// Cancel in the save prompt sets e.Cancel and leaves the project and threads
			// untouched.
			if (result == DialogResult.Cancel)
				e.Cancel = true;
			else
			{
				// On any other answer the project is unloaded and Program's threads are stopped
				// before the form closes.
				this.CloseCurrentProject();
				// StopThreads is called only when closing goes ahead.
				Program.StopThreads();
			}

			// Configuration is saved even when closing is cancelled.
			Program.SaveConfiguration();
		}
		
		private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Repaints the whole form after the splitter moves.
			this.Invalidate();
			// Puts keyboard focus back on the tree so it does not stay on the splitter.
			this.tvProjectTree.Focus();
		}

		#endregion
			
		#region Tray's icon events

		private void niTrayIcon_DoubleClick(object sender, EventArgs e)
		{
			// Show undoes the Hide from MainForm_Resize, and the window then returns to the state
			// recorded before minimizing.
			this.Show();
			this.WindowState = restoreState;
		}

		#endregion

        #region History's menu & panel event

		private void elementMenuItem_Click(object sender, EventArgs e)
        {
			// Menu item text is the project path.
			LoadHistoryElement(((ToolStripMenuItem)sender).Text);
        }

        private void elementLabel_Click(object sender, EventArgs e)
        {
			// The label text is the full path set in RebuildHistory.
			LoadHistoryElement(((Label)sender).Text);
        }

        #endregion

        #region Menu's event

		private void mnuFile_btNewProject_Click(object sender, EventArgs e)
		{
			// Menu and toolbar both route to CreateNewProject, so the save check and setup are the
			// same.
			this.CreateNewProject();
		}

		private void mnuFile_btOpenProject_Click(object sender, EventArgs e)
		{
			this.OpenProject();
		}

		private void mnuFile_btSaveProject_Click(object sender, EventArgs e)
		{
			this.SaveProject();
		}

		private void mnuFile_btSaveProjectAs_Click(object sender, EventArgs e)
		{
			// Save As always asks for a file, even when the project already has a path.
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// Filter label is in French, like other literals in this form.
				dialog.Filter = @"Projets LTodo|*.plt";

				// Cancelling the dialog changes nothing and keeps the dirty flag.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// Program.SaveProjectAs also puts the new path first in the history.
					Program.SaveProjectAs(dialog.FileName);
					this.currentProjectMustBeSaved = false;

					// The File menu and welcome panel are rebuilt so the new path appears in them.
					this.RebuildHistory();
				}
			}
		}

		private void mnuFile_btQuitApplication_Click(object sender, EventArgs e)
		{
			DialogResult result;
			// Cancel keeps the project open and the program running.
			this.CheckIfProjectMustBeSaved(out result);
			// Cancel in the save prompt leaves everything as it was.
			if (result == DialogResult.Cancel)
				return;

			this.CloseCurrentProject();
			// Already asked: FormClosing must not ask again.
			this.currentProjectMustBeSaved = false;

			// Application.Exit raises FormClosing. There the clean flag means no second prompt,
			// and the close path then calls CloseCurrentProject and StopThreads and saves the
			// configuration.
			Application.Exit();
		}

		private void mnuProject_CreateArchive_Click(object sender, EventArgs e)
		{
			// A project with no file path is saved first, because the archive is written next to
			// the project file; if the user cancels the save, no archive is made.
			if (Program.currentProject.FilePath == String.Empty)
			{
				// The message text is a literal, not a resource, like the release completion
				// prompt.
				MessageBox.Show("Vous devez sauver votre projet avant de pouvoir archiver les releases.");
				// Goes through SaveProject, which opens Save As because the path is empty.
				this.SaveProject();
			}

			// Checked again after the save, so cancelling the save dialog skips the archive form.
			if (Program.currentProject.FilePath != String.Empty)
			{
				using (ProjectArchiveForm form = new ProjectArchiveForm())
				{
					// The archive form supplies which releases to archive and the name and path of
					// the archive project.
					if (form.ShowDialog() == DialogResult.OK)
					{
						// The tree is rebuilt because archived releases leave the project.
						Program.currentProject.CreateProjectArchive(form.ArchiveReleases, form.ArchiveProjectName, form.ArchiveProjectFilePath);
						// The tree is rebuilt from the project after archiving, and rebuilding
						// selects the last remaining release.
						GenerateProjectTree(Program.currentProject);

                        // The project is treated as saved after archiving.
                        this.currentProjectMustBeSaved = false;
					}
				}
			}
		}

		#region MenuOptions

		private void mnuOptions_btParameters_Click(object sender, EventArgs e)
		{
			using (OptionsForm form = new OptionsForm())
			{
				// Settings change only on OK; Cancel leaves the configuration and the UI as they
				// were.
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Update UI
					Program.ChangeUICulture(form.SelectedCulture.Name);
					// The culture is switched before the strings are reloaded, so the new texts
					// come from the chosen culture.
					this.ReloadLocalizedStrings();

					// Update configuration
					Program.configuration.UICultureName = form.SelectedCulture.Name;
					// Tray mode is read again on each resize, so the new value applies at the next
					// minimize.
					Program.configuration.ReduceInTray = form.MinimizeInTray;
					Program.configuration.LoadLastProjectOnLaunch = form.LoadLastProjectOnLaunch;
					Program.configuration.AutoSaveEnabled = form.AutoSaveEnabled;
					Program.configuration.AutoSaveInterval = form.AutoSaveInterval;

					// Update taskColor
					Program.configuration.AbortedTaskColor = form.AbortedTaskColor.ToArgb();
					// Colours are stored as ARGB integers, the same form RecreateFontBrushes reads
					// back.
					Program.configuration.ActiveTaskColor = form.ActiveTaskColor.ToArgb();
					Program.configuration.DefaultTaskColor = form.DefaultTaskColor.ToArgb();
					Program.configuration.DoneTaskColor = form.DoneTaskColor.ToArgb();
					// Brushes are rebuilt and the tree repainted so task colours change at once.
					this.tvProjectTree.SuspendLayout();
					// New brushes replace the old ones, which are disposed inside
					// RecreateFontBrushes.
					this.RecreateFontBrushes();
					this.tvProjectTree.ResumeLayout();
					// Invalidate repaints every node with the new task colours.
					this.tvProjectTree.Invalidate();

					// Settings are written to disk at once, not only when the program exits.
					Program.SaveConfiguration();
				}
			}
		}

		#endregion

		#region MenuHelp

		private void mnuHelp_btAbout_Click(object sender, EventArgs e)
		{
			using (AboutForm form = new AboutForm())
			{
				// The About form is modal and disposed when it closes.
				form.ShowDialog();
			}
		}

        #endregion

        #endregion

		#region Main Toolbar events

		private void tsMainToolStrip_btNewProject_Click(object sender, EventArgs e)
		{
			this.CreateNewProject();
		}

		private void tsMainToolStrip_btOpenProject_Click(object sender, EventArgs e)
		{
			this.OpenProject();
		}

		private void tsMainToolStrip_btSaveProject_Click(object sender, EventArgs e)
		{
			this.SaveProject();
		}

		private void tsMainToolStrip_btNewRelease_Click(object sender, EventArgs e)
		{
			// The toolbar and the context menu share AddRelease, AddTaskGroup and AddTask, so both
			// paths behave the same.
			this.AddRelease();
		}

		private void tsMainToolStrip_btNewTaskGroup_Click(object sender, EventArgs e)
		{
			// Enabled only while a task group or task panel, or a release panel, is shown, as set
			// by the Show panel methods.
			this.AddTaskGroup();
		}

		private void tsMainToolStrip_btNewTask_Click(object sender, EventArgs e)
		{
			// Enabled only while a task or task group is displayed; ShowReleaseDetailsPanel
			// disables it.
			this.AddTask();
		}
		#endregion

        #region ProjectTree's Informations Panels events

        private void btSetTaskActive_Click(object sender, EventArgs e)
        {
            // selectedElement must be a Task when the task panel is shown; the cast throws
            // otherwise.
            Task source = (Task)this.selectedElement; //selectedElement est contruit dans le treeView
            // Only the model state is changed here; the buttons shown next follow the Active
            // layout of ShowTaskDetailsPanel.
            source.State = TodoState.Active;
            // The node colour depends on State, so the tree is repainted.
            this.tvProjectTree.Invalidate();
            // Runs ShowTaskDetailsPanel again, which rewrites the subtitle with the start date for
            // the new state.
            this.DisplayElementInformations();
            this.currentProjectMustBeSaved = true;

            this.btFinishTask.Visible = true;
            this.btActiveTask.Visible = false;
        }

        /// <summary>
        /// With Aborted, ShowTaskDetailsPanel disables Abort and offers Activate again.
        /// </summary>
        private void btSetTaskAborted_Click(object sender, EventArgs e)
        {
            Task source = (Task)this.selectedElement;
            source.State = TodoState.Aborted;
            this.tvProjectTree.Invalidate();
            // The redisplay sets the button layout for Aborted; nothing is changed by hand here.
            this.DisplayElementInformations();
            this.currentProjectMustBeSaved = true;
        }

        /// <summary>
        /// Marks the task Done; DisplayElementInformations then shows the start date, end date and
        /// elapsed time.
        /// </summary>
        private void btSetTaskDone_Click(object sender, EventArgs e)
        {
            Task source = (Task)this.selectedElement;
            source.State = TodoState.Done;
            this.tvProjectTree.Invalidate();
            this.DisplayElementInformations();
            this.currentProjectMustBeSaved = true;
            // The lines below set the same layout that ShowTaskDetailsPanel uses for Done.
            this.btActiveTask.Visible = true;
            // Setting Done again offers Active; Abort is disabled for finished tasks.
            this.btActiveTask.Enabled = true;
            this.btFinishTask.Enabled = false;
            this.btFinishTask.Visible = false;
            this.btAbortTask.Enabled = false;
        }

		private void btEditRelease_Click(object sender, EventArgs e)
		{
			// The release panel is shown only for a ProjectRelease selection, so the cast matches.
			ProjectRelease source = (ProjectRelease)this.selectedElement;
			this.EditRelease(source);
		}

        private void btEditTaskGroup_Click(object sender, EventArgs e)
        {
            // Same rule for the task group panel and its TaskGroup selection.
            TaskGroup source = (TaskGroup)this.selectedElement;
            this.EditTaskGroup(source);
        }

        private void btEditTask_Click(object sender, EventArgs e)
        {
            // Same rule for the task panel and its Task selection.
            Task source = (Task)this.selectedElement;
            this.EditTask(source);
        }

        #endregion

        #region Add / Edit releases / taskGroups / tasks

        private void AddRelease()
        {
            // Null is passed as the release to edit, and on OK the form's fields are used to build
            // a new one.
            using (ReleaseEditForm form = new ReleaseEditForm(null))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The release is built from the version and code name; the description is set
                    // after construction.
                    ProjectRelease newRelease = new ProjectRelease(form.ReleaseVersion, form.ReleaseCodeName);
					newRelease.Description = form.ReleaseDescription;

					// The release is added to the project first, which may reorder Releases; the
					// tree is then retagged to match that order.
					Program.currentProject.AddRelease(newRelease);

					// The new node goes at the end; the loop below retags every root node by
					// index, so node i always shows Releases[i] whatever its sort position.
					TreeNode n = tvProjectTree.Nodes.Add(string.Empty);
					// Tagging here keeps the node valid even before the loop below retags every
					// root node.
					n.Tag = newRelease;

					// Each root node is retagged and its children rebuilt. Example: nodes A, B and
					// the new one, with the new release placed between A and B in Releases, end as
					// A, the new release and B, each with its own subtree.
					for (int i = 0; i < Program.currentProject.Releases.Length; i++)
					{
						this.tvProjectTree.Nodes[i].Tag = Program.currentProject.Releases[i];
						// GenerateReleaseTree clears the node's children first, so reusing a node
						// for another release leaves no stale children.
						this.GenerateReleaseTree(Program.currentProject.Releases[i], tvProjectTree.Nodes[i]);
					}

					// IndexOf finds where the new release landed in Releases, which is also its
					// node index after the retagging.
					this.tvProjectTree.SelectedNode = this.tvProjectTree.Nodes[Array.IndexOf(Program.currentProject.Releases, newRelease)];
					this.selectedElement = newRelease;
					// Setting SelectedNode raises AfterSelect, which also fills selectedElement
					// and the panel when the selection changes; these lines also cover the case
					// where it does not change.
					this.DisplayElementInformations();
					this.currentProjectMustBeSaved = true;
					// Hooked after display so completing the release later offers a change log.
					newRelease.Done += new EventHandler(this.release_Done);
				}
			}
        }

		private void AddTaskGroup()
		{
			using (TaskGroupEditForm form = new TaskGroupEditForm(null))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// On cherche le parent dans l'arbre
					// Needs a selected node; with none, node is null and the loop below throws.
					TreeNode node = this.tvProjectTree.SelectedNode;

					// Walks up to the nearest ancestor that can hold task groups, so a task, group
					// or release can be the selection.
					while (node.Tag.GetType().GetInterface("ITaskGroupContainer") == null)
						node = node.Parent;

					// On construit le taskGroup
					ITaskGroupContainer parent = (ITaskGroupContainer)node.Tag;
					// The group is built with its parent and then added to it, so both sides know
					// each other.
					TaskGroup newTaskGroup = new TaskGroup(form.TaskGroupTitle, form.TaskGroupInternalDescription, form.TaskGroupChangeLogDescription, parent);

					// After this call parent.TaskGroups includes the new group, which the insert
					// index below relies on.
					parent.AddTaskGroup(newTaskGroup);

					// On ajoute dans l'arbre visuel
					TreeNode newNode = new TreeNode();
					// The node's Tag is the model object, as for every node in the tree.
					newNode.Tag = newTaskGroup;

					// Inserted before the container's tasks: groups come first under a node.
					// Example: after adding the third group it goes at index 2.
					node.Nodes.Insert(parent.TaskGroups.Length > 0 ? parent.TaskGroups.Length - 1 : 0, newNode);
					// Expand makes the new child visible under its container.
					node.Expand();
					// Selecting the new node runs AfterSelect, which shows the task group panel.
					this.tvProjectTree.SelectedNode = newNode;
					this.currentProjectMustBeSaved = true;
				}
			}

		}

		private void AddTask()
		{
			using (TaskEditForm form = new TaskEditForm(null))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// The selection must be a task group or a task. ShowReleaseDetailsPanel
					// disables the toolbar button and MouseDown hides the menu entry for releases,
					// so the walk up meets a group.
					TreeNode node = this.tvProjectTree.SelectedNode;

					// On cherche le parent dans l'arbre
					while (node.Tag.GetType() != typeof(LTodo.Core.TaskGroup))
						node = node.Parent;

					// On construit la tâche
					TaskGroup parent = (LTodo.Core.TaskGroup)node.Tag;
					// The task is built with its group; description and change log text are set
					// afterwards.
					LTodo.Core.Task newTask = new LTodo.Core.Task(form.TaskName, form.TaskType, parent);

					newTask.Description = form.TaskDescription;
					newTask.ChangeLogDescription = form.TaskChangeLogDescription;

					// The model gets the task before the tree, as in AddTaskGroup.
					parent.AddTask(newTask);

					// On ajoute dans l'arbre visuel
					TreeNode newNode = new TreeNode();
					newNode.Tag = newTask;

					// Tasks go at the end of the group's nodes, after its subgroups, matching the
					// order GenerateTaskGroupTree builds.
					node.Nodes.Add(newNode);
					node.Expand();
					// Selecting the new node runs AfterSelect, which shows the task panel.
					this.tvProjectTree.SelectedNode = newNode;

					this.currentProjectMustBeSaved = true;
				}
			}
		}

		private void EditRelease(ProjectRelease source)
		{
			using (ReleaseEditForm form = new ReleaseEditForm(source))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Only a changed version can move the release, so the tree node is moved only
					// then.
					bool releaseVersionChanged = false;

					// Check if the order of your release has changed
					if (source.Version != form.ReleaseVersion)
					{
						releaseVersionChanged = true;
					}

					// Load new informations
					source.CodeName = form.ReleaseCodeName;
					// The version is written before sorting, so SortReleases sees the new value.
					source.Version = form.ReleaseVersion;
					source.Description = form.ReleaseDescription;

					// Sort the release in project
					if (releaseVersionChanged)
					{
						// Regenerate the good release's postion in projectTree
						TreeNode releaseNode = this.tvProjectTree.SelectedNode;
						// The node is taken out, the releases are sorted, and the node goes back
						// at its release's new index in the sorted array.
						this.tvProjectTree.Nodes.Remove(releaseNode);

						// Sorts Releases in the project; the tree node was taken out first so it
						// can go back at the new index.
						Program.currentProject.SortReleases();

						// Example: releases A, B, C with B given a version above C sort to A, C,
						// B, so B's node is inserted at index 2.
						this.tvProjectTree.Nodes.Insert(Array.IndexOf<object>(Program.currentProject.Releases, releaseNode.Tag), releaseNode);
						// Reselects the moved node, which Remove had taken out of the selection.
						this.tvProjectTree.SelectedNode = releaseNode;
					}


					// Repaints the tree so a new code name or version shows on the node.
					this.tvProjectTree.Invalidate();
					this.currentProjectMustBeSaved = true;
					// Refreshes the header title and description with the edited values.
					this.ShowReleaseDetailsPanel(source);
				}
			}
		}

		private void EditTaskGroup(TaskGroup source)
		{
			using (TaskGroupEditForm form = new TaskGroupEditForm(source))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Fields are written straight to the existing group; no node is added or
					// moved.
					source.Title = form.TaskGroupTitle;
					source.Description = form.TaskGroupInternalDescription;
					source.ChangeLogDescription = form.TaskGroupChangeLogDescription;

					// Repainting updates the group label, which includes the title.
					this.tvProjectTree.Invalidate();
					this.currentProjectMustBeSaved = true;
					// Refreshes the task group panel with the new texts.
					this.ShowTaskGroupDetailsPanel(source);
				}
			}
		}

		private void EditTask(Task source)
		{
			using (TaskEditForm form = new TaskEditForm(source))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Title, descriptions and type are copied from the form; the task's state and
					// dates are not touched.
					source.Title = form.TaskName;
					source.Description = form.TaskDescription;
					source.ChangeLogDescription = form.TaskChangeLogDescription;
					// Type decides whether DrawNode shows the New or the Fix icon.
					source.Type = form.TaskType;

					this.tvProjectTree.Invalidate();
					this.currentProjectMustBeSaved = true;
					// Refreshes the task panel with the edited values.
					this.ShowTaskDetailsPanel(source);
				}
			}
		}

        #endregion

        #region Project Manager (Create / Load / Open / Save )

        private void CreateNewProject()
		{
			// Check if the current project must be load
			DialogResult result;
			// Yes saves first, No discards, Cancel stops before the project dialog opens.
			CheckIfProjectMustBeSaved(out result);

			// Any answer but Cancel in the save prompt goes on to the new project dialog.
			if (result != DialogResult.Cancel)
			{
				using (ProjectEditForm form = new ProjectEditForm(null))
				{
					// Cancelling the project dialog keeps the current project open.
					if (form.ShowDialog() == DialogResult.OK)
					{
						// Unload actual project
						this.CloseCurrentProject();

						// Create new project in data
						Program.CreateNewProject(form.ProjectName);

						// New Release is enabled here because the project starts with no releases
						// to select.
						this.tsMainToolStrip_btNewRelease.Enabled = true;

						// Add plugins
						for (int i = 0; i < form.PluginsToUse.Length; i++)
						{
							// PluginsToUse[i].ToString() is the dictionary key, so it matches what
							// LoadPlugins stored. The index i pairs with UsedPlugins[i] only while
							// the new project starts with no plugins.
							Program.currentProject.AddPlugin(new PluginConfiguration(form.PluginsToUse[i].ToString()));
							Program.currentProject.UsedPlugins[i].Parameters = Program.ChangeLogPlugins[form.PluginsToUse[i].ToString()].Parameters;
						}

						//Changer le titre de l'application
						this.Text = "LTodo " + Application.ProductVersion + " - " + Program.currentProject.Name;
						//Nom de l'icone dans la barre des tâches
						this.niTrayIcon.Text = "L-Todo - " + Program.currentProject.Name;

						// Mise à jour de la la liste des plugins associés
						this.GenerateUsedPluginsList();

						// The plugin label and the save commands are enabled as for a loaded
						// project.
						this.lbAssociatedPlugins.Enabled = true;
						this.mnuFile_btSaveProject.Enabled = true;
						this.mnuFile_btSaveProjectAs.Enabled = true;

						// Shows the Project menu with its archive command.
						this.mnuProject.Visible = true;

						// Then opens the release dialog; if it is cancelled, the new project has
						// no release.
						this.tsMainToolStrip_btSaveProject.Enabled = true;

						// Add a release
						this.AddRelease();
					}
				}
			}

		}

		/// <summary>
		/// Choose a file and open it
		/// </summary>
		private void OpenProject()
		{
			// Check if the current project must be load
			DialogResult result;
			// As in CreateNewProject, Cancel is the only answer that stops the action.
			CheckIfProjectMustBeSaved(out result);

			if (result != DialogResult.Cancel)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					// Only .plt files are listed in the dialog.
					dialog.Filter = @"Projets LTodo|*.plt";

					if (dialog.ShowDialog() == DialogResult.OK)
					{
						// The old project is closed before loading; a failed load leaves no
						// project open.
						CloseCurrentProject();

						try
						{
							// LoadProjectFromFile raises ProjectLoaded; the steps below then run
							// as well.
							Program.LoadProjectFromFile(dialog.FileName);

							// Generate Project's Tree
							GenerateProjectTree(Program.currentProject);

							// Acces rapide
							if (Program.currentProject.Releases != null)
							{
								// Every loaded release gets the completion handler, as in
								// LoadHistoryElement.
								for (int i = 0; i < Program.currentProject.Releases.Length; i++)
								{
									Program.currentProject.Releases[i].Done += new EventHandler(this.release_Done);
								}

								// Sauvegarde
								this.currentProjectMustBeSaved = false;
                                

								// Disparition de la page d'acceuil
								this.pnWelcomePanel.Visible = false;

								// Activation des boutons du menu
								this.tsMainToolStrip_btNewRelease.Enabled = true;
								// Mise à jour titre
								this.Text = "LTodo " + Application.ProductVersion + " - " + Program.currentProject.Name;
								// Nom de l'icone dans la barre des tâches
								this.niTrayIcon.Text = "L-Todo - " + Program.currentProject.Name;

                                // Mise à jour de la la liste des plugins associés
                                this.GenerateUsedPluginsList();
							}

							// Unlike the block above, these are enabled whether or not Releases is
							// null.
							this.lbAssociatedPlugins.Enabled = true;
							this.mnuFile_btSaveProject.Enabled = true;
							this.mnuFile_btSaveProjectAs.Enabled = true;

							// The Project menu with its archive command becomes visible.
							this.mnuProject.Visible = true;

							this.tsMainToolStrip_btSaveProject.Enabled = true;

							// Refreshes the history display from the configuration after the load.
							this.RebuildHistory();
						} catch (IOException e)
						{
							// Shows the IOException message; the old project is already closed at
							// this point.
							MessageBox.Show(e.Message);
						}
					}
				}
			}
		}

        /// <summary>
        /// Clears both model and tree; selectedElement may still point at an item of the closed
        /// project.
        /// </summary>
        private void CloseCurrentProject()
        {
            // Unloads the model first, then clears every node of the tree.
            Program.UnloadProject();
            // Clearing the nodes stops DrawNode and the mouse handlers from finding any element of
            // the old project.
            tvProjectTree.Nodes.Clear();
        }

        private void SaveProject()
		{
            // With no project open nothing is saved, but the history is still rebuilt below.
            if (Program.currentProject != null)
            {
                // A project with no file path goes through Save As; cancelling that dialog leaves
                // it unsaved and dirty.
                if (String.IsNullOrEmpty(Program.currentProject.FilePath))
                {
                    // A project without a path gets the same dialog and .plt filter as Save As.
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = @"Projets LTodo|*.plt";

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The wait cursor is set only after a file is chosen; it is reset at
                            // the end of the method.
                            this.Cursor = Cursors.WaitCursor;
                            // Program.SaveProjectAs writes the file under the chosen path.
                            Program.SaveProjectAs(dialog.FileName);
                            this.currentProjectMustBeSaved = false;
                            // Rebuilds once here, then again below; the result is the same
                            // history.
                            this.RebuildHistory();
                        }
                    }
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Writes to the project's current path without asking.
                    Program.SaveProject();
                    // Any successful save clears the dirty flag.
                    this.currentProjectMustBeSaved = false;
                }
            }

            // Runs even when nothing was saved, so the history is always refreshed.
            this.RebuildHistory();
            // Keeps the wait cursor visible briefly even for fast saves.
            Thread.Sleep(150);
			// The cursor is reset on every path, even when nothing was saved.
			this.Cursor = Cursors.Default;
		}

		#endregion
			
		#region Program event

		/// <summary>
		/// Runs for every load and creation, so it sets the common UI state for an open project.
		/// </summary>
		private void Program_ProjectLoaded(object sender, EventArgs e)
		{
			// Disparition de la page d'acceuil
			this.pnWelcomePanel.Visible = false;
			// Enables saving and New Release, the same controls the open and create paths enable.
			this.tsMainToolStrip_btSaveProject.Enabled = true;

			// Fonctions à disposition
			this.mnuFile_btSaveProject.Enabled = true;
			this.mnuFile_btSaveProjectAs.Enabled = true;

			// Shows the Project menu for the loaded project.
			this.mnuProject.Visible = true;

			this.tsMainToolStrip_btNewRelease.Enabled = true;

			// Rebuilds the tree from Program.currentProject, which must be set before this event
			// is raised, because GenerateProjectTree throws on null.
			this.GenerateProjectTree(Program.currentProject);
            // Fills the plugin list in UsedPlugins order.
            this.GenerateUsedPluginsList();
			//Changer le titre de l'application
			this.Text = "LTodo " + Application.ProductVersion + " - " + Program.currentProject.Name;
			//Nom de l'icone dans la barre des tâches
			this.niTrayIcon.Text = "L-Todo - " + Program.currentProject.Name;
		}

		#endregion

        #region Release event

        private void release_Done(object sender, EventArgs e)
        {
            // Sender must be the ProjectRelease that finished. The text is in French, not taken
            // from resources.
            DialogResult result = MessageBox.Show("La release " + ((ProjectRelease)sender).Version.ToString() + " est achevée. Générer le changeLog ?", String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only Yes generates change logs; No does nothing.
            switch (result)
            {
                case DialogResult.Yes:
                    try
                    {
                        // Generation runs for the finished release; any exception is caught and
                        // its message shown, so a failing plugin does not end the program.
                        Program.GenerateChangeLogs((ProjectRelease)sender);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
            }
        }

        #endregion

        #region TreeView



        #region TreeView Generation

        /// <exception cref="ArgumentException">Error : The given Project is null.</exception>
        private void GenerateProjectTree(Project project)
        {
            // Throws on null so callers never show an empty tree by mistake.
            if (project == null)
                throw new ArgumentException("Project can't be null.");

            // Clearing first drops every node of the previous project before new ones are added.
            tvProjectTree.Nodes.Clear();

			// Set after Clear so painting is skipped while nodes are added.
			projectTreeRegenerating = true;
            // A project with null Releases ends with an empty tree.
            if (project.Releases != null)
            {
                foreach (ProjectRelease release in project.Releases)
                {
                    TreeNode releaseNode = new TreeNode();
                    // Every node gets its model object as Tag, which DrawNode and all handlers
                    // require.
                    releaseNode.Tag = release;
                    
                    if (release.TaskGroups != null)
                    {
                        foreach (TaskGroup taskGroup in release.TaskGroups)
                        {
                            TreeNode taskGroupNode = new TreeNode();
                            taskGroupNode.Tag = taskGroup;
							// Expand on a node not yet in a tree only marks it; it takes effect
							// once attached.
							taskGroupNode.Expand();
                            // The group node is added to the release node before its own children
                            // are built.
                            releaseNode.Nodes.Add(taskGroupNode);

                            // Builds nested groups and then tasks under this group.
                            GenerateTaskGroupTree(taskGroup, taskGroupNode);
                        }
                    }
                    
                    // The release node joins the tree after its subtree is complete.
                    tvProjectTree.Nodes.Add(releaseNode);
                    // Expanding after adding opens the release and lets the groups marked expanded
                    // above open too.
                    releaseNode.Expand();

                    // Finished releases start collapsed, others expanded.
                    if (release.State == TodoState.Done)
                        releaseNode.Collapse();

                    // The last release in project order ends up selected, which also fills the
                    // details panel.
                    if (release == project.Releases[project.Releases.Length - 1])
                        tvProjectTree.SelectedNode = releaseNode;
                }
            }

			// Painting is allowed again once every node is in place.
			this.projectTreeRegenerating = false;
			// DrawNode skipped every call during the rebuild, so a repaint is needed now.
			tvProjectTree.Invalidate();
        }

        /// <summary>
        /// Builds the subtree for one group: first its nested groups, each with its own subtree,
        /// then its tasks, all added to owner in that order.
        /// </summary>
        private void GenerateTaskGroupTree(TaskGroup taskGroup, TreeNode owner)
        {
            // A null or empty TaskGroups adds no group nodes.
            if (taskGroup.TaskGroups != null && taskGroup.TaskGroups.Length > 0)
            {
                foreach (TaskGroup tg in taskGroup.TaskGroups)
                {
                    TreeNode tgNode = new TreeNode();
                    tgNode.Tag = tg;
					// Marked expanded before attaching, so it opens once its parent is expanded in
					// the tree.
					tgNode.Expand();

                    // Recurses so nested groups go in before the tasks of their parent group.
                    GenerateTaskGroupTree(tg, tgNode);

                    // The group node goes into owner after its children are built.
                    owner.Nodes.Add(tgNode);
                }
            }

            // Tasks come after all nested groups, the order that AddTaskGroup's insert index and
            // drag and drop also keep.
            if (taskGroup.Tasks != null && taskGroup.Tasks.Length > 0)
            {
                foreach (Task task in taskGroup.Tasks)
                {
                    TreeNode taskNode = new TreeNode();
                    taskNode.Tag = task;
                    // Expand on a task node has no visible effect while the task has no children.
                    taskNode.Expand();

                    owner.Nodes.Add(taskNode);
                }
            }
        }

        /// <summary>
        /// Rebuilds one release down to its nested groups and tasks.
        /// </summary>
        private void GenerateReleaseTree(ProjectRelease release, TreeNode owner)
        {
            // Clears the node first, so it can rebuild an existing release node in place.
            owner.Nodes.Clear();

            if (release.TaskGroups != null)
            {
                // Groups here are not marked expanded, unlike in GenerateProjectTree.
                foreach (TaskGroup childTaskGroup in release.TaskGroups)
                {
                    TreeNode taskGroupNode = new TreeNode();
                    taskGroupNode.Tag = childTaskGroup;
                    owner.Nodes.Add(taskGroupNode);

                    // Nested groups and tasks are built by the same recursive method as a full
                    // rebuild.
                    GenerateTaskGroupTree(childTaskGroup, taskGroupNode);
                }
            }
        }

        #endregion

        #region TreeView Event
        #region TreeView Methods

        /// <summary>
        /// Width of what DrawNode paints, used for hit tests so clicks beside the text do not
        /// count. Example task: text 60 px + 20 + 16 + 5 = 101 px.
        /// </summary>
        private Rectangle GetProjectNodeBounds(TreeNode node)
        {
            // Starts from the native bounds, keeping their X and Y; only Size is replaced for
            // known Tag types.
            Rectangle Output = node.Bounds;

            // A node without a Tag keeps its native bounds.
            if (node.Tag != null)
            {
                // Graphics is created only for measuring and disposed before returning.
                Graphics graphics = node.TreeView.CreateGraphics();
                if (node.Tag.GetType() == typeof(ProjectRelease))
                {
                    ProjectRelease release = (ProjectRelease)node.Tag;
                    // Example release: code name 50 px and version 30 px give 50 + 30 + 20 + 5 +
                    // 10 = 115 px.
                    SizeF releaseNameSize = graphics.MeasureString(release.CodeName, this.releaseNameFont);
                    SizeF releaseVersionSize = graphics.MeasureString(release.Version.ToString(), this.releaseVersionFont);
                    // Adds icon 20 px, a 10 px gap between version and name, and 5 px of padding.
                    Output.Size = new Size((int)releaseNameSize.Width + (int)releaseVersionSize.Width + 20 + 5 + 10, tvProjectTree.ItemHeight);
                }

                if (node.Tag.GetType() == typeof(TaskGroup))
                {
                    TaskGroup taskGroup = (TaskGroup)node.Tag;
                    // This label must match the one built in DrawNode, or hit tests and painting
                    // disagree.
                    String name = taskGroup.Title + " (" + taskGroup.DoneTasksCount + " / " + taskGroup.TasksCount + ")";
                    SizeF taskGroupSize = graphics.MeasureString(name, this.taskFont);
                    // Example: "UI (3 / 5)" measuring 55 px gives 55 + 20 + 5 = 80 px wide.
                    Output.Size = new Size((int)taskGroupSize.Width + 20 + 5, tvProjectTree.ItemHeight);
                }

                if (node.Tag.GetType() == typeof(Task))
                {
                    Task task = (Task)node.Tag;
                    SizeF taskSize = graphics.MeasureString(task.Title, this.taskFont);
                    // Height is always the tree's item height, so the hit area covers the whole
                    // row vertically.
                    Output.Size = new Size((int)taskSize.Width + 20 + 16 + 5, tvProjectTree.ItemHeight);
                }

                graphics.Dispose();
            }

            // Every hit test in this form, on click, double click and drop, uses this rectangle.
            return Output;
        }

        #endregion

        #region TreeView Events

        /// <summary>
        /// Paints a full row: clears it white, fills a rounded shape of the painted width, draws
        /// the plus or minus sign at 10 + row X + 20 per level (a level-2 node gets it 50 px in),
        /// then icons and text by Tag type, and finally the selection border.
        /// </summary>
        private void tvProjectTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nothing is painted during regeneration; GenerateProjectTree invalidates when done.
            if (!projectTreeRegenerating)
            {
                // The same width GetProjectNodeBounds gives to hit tests, so the painted shape and
                // the clickable area match.
                Rectangle nodeBounds = this.GetProjectNodeBounds(e.Node);

				// Rounded outline of the node bounds with 2 px corner arcs, used for the selection
				// fill and border.
				System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
				// Corners go clockwise from top left. Example: Y = 40 and Height = 20 put the top
				// arcs at 40 to 42 and the bottom arcs at 57 to 59.
				p.AddArc(new Rectangle(nodeBounds.X, nodeBounds.Y, 2, 2), 180, 90);
				p.AddArc(new Rectangle(nodeBounds.Width - 2 + nodeBounds.X, nodeBounds.Y, 2, 2), 270, 90);
				p.AddArc(new Rectangle(nodeBounds.Width - 2 + nodeBounds.X, nodeBounds.Height - 3 + nodeBounds.Y, 2, 2), 0, 90);
				p.AddArc(new Rectangle(nodeBounds.X, nodeBounds.Height - 3 + nodeBounds.Y, 2, 2), 90, 90);
				p.CloseFigure();

				// The full row is cleared first because DrawMode is OwnerDrawAll.
				e.Graphics.FillRectangle(this.defaultNodeBackgroundBrush, e.Bounds);

				// Antialiasing applies only to the rounded fill and border.
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                if ((e.State & TreeNodeStates.Selected) != 0)
                {
					// The gradient starts at y = 0 of the control.
					e.Graphics.FillPath(this.selectedNodeBackgroundBrush, p);
                }
                else
                {
					// Unselected nodes get a white fill, the same as the cleared row.
					e.Graphics.FillPath(this.defaultNodeBackgroundBrush, p);
                }

				// Smoothing is reset so the icons and text below use default drawing.
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

				// Symbol + / -
				if (e.Node.Nodes.Count > 0 && !e.Node.IsExpanded)
					e.Graphics.DrawImage(LTodo.Properties.Resources.plus, 10 + e.Bounds.X + 20 * e.Node.Level, e.Node.Bounds.Y + e.Node.Bounds.Height / 2 - 3);
				else if (e.Node.Nodes.Count > 0 && e.Node.IsExpanded)
					e.Graphics.DrawImage(LTodo.Properties.Resources.minus, 10 + e.Bounds.X + 20 * e.Node.Level, e.Node.Bounds.Y + e.Node.Bounds.Height / 2 - 3);

                // Contenu des noeuds
                int x = e.Node.Bounds.X + 2;

				// Every node must carry a Tag; a null Tag throws here.
				if (e.Node.Tag.GetType() == typeof(ProjectRelease))
				{
					// Release row: status icon at x, version text 20 px after it, code name after
					// the version plus a 10 px gap.
					ProjectRelease release = (ProjectRelease)e.Node.Tag;

					// Symbole
					if (release.State == TodoState.Done)
						e.Graphics.DrawImageUnscaledAndClipped(LTodo.Properties.Resources.Release_Done, new Rectangle(x, e.Node.Bounds.Y + 2, 16, 16));
					else
						e.Graphics.DrawImage(LTodo.Properties.Resources.Release, new Rectangle(x, e.Node.Bounds.Y + 2, 16, 16));

					// The 16 px icon plus 4 px of space.
					x += 20;
					// Version
					e.Graphics.DrawString(release.Version.ToString(), this.releaseVersionFont, this.releaseVersionBrush, x, e.Node.Bounds.Y);
					// Next x is the version width plus 10 px, the same gap as in
					// GetProjectNodeBounds.
					x += (int)e.Graphics.MeasureString(release.Version.ToString(), this.releaseVersionFont).Width + 10;
					// Nom
                    e.Graphics.DrawString(release.CodeName, this.releaseNameFont, this.releaseNameBrush, x, e.Node.Bounds.Y + 3);
				}

				if (e.Node.Tag.GetType() == typeof(TaskGroup))
				{
					// Group row: 16 px icon, then the label with task counts in the brush for the
					// group's state.
					TaskGroup taskGroup = (TaskGroup)e.Node.Tag;

					// Dessin du symbole
					e.Graphics.DrawImage(LTodo.Properties.Resources.TaskGroup, x, e.Node.Bounds.Y + 2, 16, 16);
					// Moves the text start past the icon.
					x += 20;

					// Shows done and total task counts, for example "UI (3 / 5)".
					String name = taskGroup.Title + " (" + taskGroup.DoneTasksCount + " / " + taskGroup.TasksCount + ")";

					// Dessin du titre
					if (taskGroup.State == TodoState.Inactive)
						e.Graphics.DrawString(name, this.taskFont, this.defaultTaskBrush, x, e.Node.Bounds.Y + 3);
					else if (taskGroup.State == TodoState.Done)
						e.Graphics.DrawString(name, this.taskFont, this.doneTaskBrush, x, e.Node.Bounds.Y + 3);
					else if (taskGroup.State == TodoState.Aborted)
						e.Graphics.DrawString(name, this.taskFont, this.abortedTaskBrush, x, e.Node.Bounds.Y + 3);
					else if (taskGroup.State == TodoState.Active)
						e.Graphics.DrawString(name, this.taskFont, this.activeTaskBrush, x, e.Node.Bounds.Y + 3);
				}

				if (e.Node.Tag.GetType() == typeof(Task))
				{
					// Task row: task icon, type icon, then the title in the brush for the task's
					// state.
					Task task = (Task)e.Node.Tag;

					// Dessin du symbole de la tâche
					e.Graphics.DrawImage(LTodo.Properties.Resources.Task, x, e.Node.Bounds.Y + 2, 16, 16);
					// Task row: task icon then a 16 px type icon, New or Fix; widths match
					// GetProjectNodeBounds (20 + 16).
					x += 16;

					// Any type other than New shows the Fix icon.
					if (task.Type == TaskType.New)
					{
						e.Graphics.DrawImage(LTodo.Properties.Resources.Add, x, e.Node.Bounds.Y + 2, 16, 16);
					}
					else
					{
						e.Graphics.DrawImage(LTodo.Properties.Resources.Fix, x, e.Node.Bounds.Y + 2, 16, 16);
					}
					// Moves past the type icon with 4 px of space before the title.
					x += 20;

					// Dessin du titre
					if (task.State == TodoState.Inactive)
						e.Graphics.DrawString(task.Title, this.taskFont, this.defaultTaskBrush, x, e.Bounds.Y + 3);
					else if (task.State == TodoState.Done)
						e.Graphics.DrawString(task.Title, this.taskFont, this.doneTaskBrush, x, e.Bounds.Y + 3);
					else if (task.State == TodoState.Aborted)
						e.Graphics.DrawString(task.Title, this.taskFont, this.abortedTaskBrush, x, e.Bounds.Y + 3);
					else if (task.State == TodoState.Active)
						e.Graphics.DrawString(task.Title, this.taskFont, this.activeTaskBrush, x, e.Bounds.Y + 3);
				}

				// The border is drawn last so it lies over the fill and the text.
				if ((e.State & TreeNodeStates.Selected) != 0)
				{
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					e.Graphics.DrawPath(this.selectedNodeBorderPen, p);
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
				}
				// The path is disposed on every paint, since a new one is built each time.
				p.Dispose();

            }
        }

		private void tvProjectTree_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// GetNodeAt checks only the row, not whether the click hit the painted content.
			TreeNode nodeTest = tvProjectTree.GetNodeAt(e.Location);
			if (nodeTest == null)
				return;

			// Node.Bounds is the native label area.
			Rectangle border = nodeTest.Bounds;

			// Exception : Releases version double clicked
			if (border.Contains(e.Location))
				return;

			TreeNode node = tvProjectTree.GetNodeAt(e.Location);
			
			if (node != null)
			{
				// Only a left double click inside the painted width toggles the node; clicks
				// beside the content do nothing.
				if (GetProjectNodeBounds(node).Contains(e.Location) && e.Button == MouseButtons.Left)
				{
					// Selects the node first, so the details panel follows the toggled node.
					tvProjectTree.SelectedNode = node;

					if (node.IsExpanded)
						node.Collapse();
					else
						node.Expand();
				}
			}
		}

		private void tvProjectTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Assumes every node has a Tag; GetType throws on null.
			this.selectedElement = e.Node.Tag;
			// The element and its type are stored together for later handlers.
			this.selectedElementType = e.Node.Tag.GetType();

			// Shows the panel matching the new element.
			DisplayElementInformations();
		}

        private void tvProjectTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Nothing happens with no project open, neither selection nor context menu.
            if (Program.currentProject != null)
            {
                // GetNodeAt finds the row under the press.
                TreeNode node = tvProjectTree.GetNodeAt(e.Location);

                // Only clicks on the painted area select a node; clicks elsewhere show the menu
                // for the empty area.
                if (node != null && this.GetProjectNodeBounds(node).Contains(e.Location))
                {
                    // Selecting on press makes a right click or a drag act on the node under the
                    // cursor.
                    tvProjectTree.SelectedNode = node;

                    // Releases offer New Release and New Task Group but not New Task, because
                    // tasks belong to groups.
                    if (node.Tag.GetType() == typeof(ProjectRelease))
                    {
                        this.cmsContextMenu_btGenerateReleaseChangeLog.Visible = true;
                        this.cmsContextMenu_btNewRelease.Visible = true;
                        this.cmsContextMenu_btNewTaskGroup.Visible = true;
                        this.cmsContextMenu_btNewTask.Visible = false;
                        // Change log generation is offered only for finished releases.
                        if (((ProjectRelease)node.Tag).State == TodoState.Done)
                            this.cmsContextMenu_btGenerateReleaseChangeLog.Enabled = true;
                        else
                            this.cmsContextMenu_btGenerateReleaseChangeLog.Enabled = false;
                    }
                    else if (node.Tag.GetType() == typeof(TaskGroup) || node.Tag.GetType() == typeof(Task))
                    {
                        // Groups and tasks offer all three New commands; AddTaskGroup and AddTask
                        // walk up from the selection to find the container.
                        this.cmsContextMenu_btNewRelease.Visible = true;
                        this.cmsContextMenu_btNewTaskGroup.Visible = true;
                        this.cmsContextMenu_btNewTask.Visible = true;
                        this.cmsContextMenu_btGenerateReleaseChangeLog.Visible = false;

						// A double click on a task opens its editor from MouseDown.
						if (node.Tag.GetType() == typeof(Task) && e.Clicks == 2)
						{
							this.EditTask((Task)node.Tag);
						}

                    }

                    // Edit, Delete and the separator appear for any node hit.
                    cmsContextMenu_btEditElement.Visible = true;
                    cmsContextMenu_btDeleteElement.Visible = true;
                    this.cmsSeparator.Visible = true;
                }
                else
                {
                    // Over empty space the menu offers only New Release.
                    cmsContextMenu_btNewRelease.Visible = true;
                    cmsContextMenu_btNewTaskGroup.Visible = false;
                    cmsContextMenu_btNewTask.Visible = false;
                    cmsContextMenu_btGenerateReleaseChangeLog.Visible = false;
                    cmsContextMenu_btDeleteElement.Visible = false;
                    cmsContextMenu_btEditElement.Visible = false;
                    this.cmsSeparator.Visible = false;
                }

                // Stores the press point that MouseMove measures the drag distance from.
                if (e.Button == MouseButtons.Left)
                    clickMousePosition = e.Location;

                // The context menu opens at the click point in tree coordinates.
                if (e.Button == MouseButtons.Right)
                    cmsContextMenu.Show(this.tvProjectTree, e.Location);

            }
        }

		private void tvProjectTree_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Calcule la distance minimale pour commencer le drag nDrop
				int deltaX = Math.Abs(e.X - clickMousePosition.X);
				// Both distances are absolute values, so movement in any direction counts.
				int deltaY = Math.Abs(e.Y - clickMousePosition.Y);

				// Dragging starts only after the mouse moves more than 5 px on either axis from
				// the press point.
				if (deltaY > 5 || deltaX > 5)
				{
					// Drags the selected node, which MouseDown set when the press hit painted
					// content; DoDragDrop returns when the drag ends.
					if (tvProjectTree.SelectedNode != null)
						tvProjectTree.DoDragDrop(tvProjectTree.SelectedNode, DragDropEffects.Move);
				}
			}
		}

		private void tvProjectTree_DragDrop(object sender, DragEventArgs e)
		{
			// DragOver refuses drops with None, so drops that reach this handler have passed its
			// rules.
			if (e.Data != null)
			{
				// Drop coordinates come in screen space and are converted to tree coordinates for
				// the hit test.
				Point DropPoint = tvProjectTree.PointToClient(new Point(e.X, e.Y));

				TreeNode owner = tvProjectTree.GetNodeAt(DropPoint);

				// A drop beside the painted content is ignored, like a click there.
				if (owner != null && GetProjectNodeBounds(owner).Contains(DropPoint))
				{
					// The node is read back by its type name, the format under which DoDragDrop
					// stored the TreeNode.
					TreeNode child = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

					// Dropping a task on a task moves it into that task's group.
					if (child.Tag.GetType() == typeof(Task) && owner.Tag.GetType() == typeof(Task))
						owner = owner.Parent;

					// Tasks move between groups: removed from the old group with false, so the
					// move is not treated as a delete, added to the new one, then given the new
					// parent.
					if (child.Tag.GetType() == typeof(Task))
					{
						// After the owner adjustment above, owner.Tag is a TaskGroup for a task.
						Task task = (Task)child.Tag;

						// On retire de l'ancien parent
						task.Parent.RemoveTask(task, false);

						// On l'ajoute au nouveau parent
						TaskGroup taskGroup = (TaskGroup)owner.Tag;
						// The task is added to the new group before its parent reference is
						// changed.
						taskGroup.AddTask(task);

						// On change le parent dans la tâche
						task.SetParent(taskGroup);
					}
					else if (child.Tag.GetType() == typeof(TaskGroup))
					{
						// Groups move the same way but may land in any ITaskGroupContainer,
						// release or group.
						TaskGroup tg = (TaskGroup)child.Tag;

						// On retire de l'ancien parent
						tg.Parent.RemoveTaskGroup(tg, false);

						//On l'ajoute au nouveau parent
						ITaskGroupContainer taskgroup = (ITaskGroupContainer)owner.Tag;
						// The group is added to its new container; its parent reference changes
						// next.
						taskgroup.AddTaskGroup(tg);

						// On change le parent dans le taskGroup
						tg.SetParent(taskgroup);
					}

					// On retire le node drag amener
					child.Remove();

					// The tree node is moved after the model so the insert index can use the
					// updated TaskGroups count.
					if (child.Tag.GetType() == typeof(TaskGroup))
					{
						// Reads the owner's groups after the move, so the count already includes
						// the dropped group.
						ITaskGroupContainer taskGp = (ITaskGroupContainer)owner.Tag;
						// Groups are placed before tasks. Example: owner now has 3 groups, so the
						// node goes at index 2.
						owner.Nodes.Insert(taskGp.TaskGroups.Length - 1 > 0 ? taskGp.TaskGroups.Length - 1 : 0, child);
					}
					else
						owner.Nodes.Add(child);

					// Any completed move marks the project dirty.
					this.currentProjectMustBeSaved = true;
				}

			}
		}

		private void tvProjectTree_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data != null)
			{
				// DragOver also reports screen coordinates, converted for GetNodeAt.
				Point DropPoint = tvProjectTree.PointToClient(new Point(e.X, e.Y));

				TreeNode owner = tvProjectTree.GetNodeAt(DropPoint);
				// The dragged node is the tree node passed to DoDragDrop.
				TreeNode child = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

				// Over empty space Effect is not set here.
				if (owner != null)
				{

					// Refused drops: onto itself, onto its current parent, into its own subtree, a
					// task onto a release, a group onto a task, and any release.
					if (child.Equals(owner) || owner.Equals(child.Parent))
					{
						e.Effect = DragDropEffects.None;
						return;
					}
					// Example: group G holding subgroup H; dragging G over H finds H under G, so
					// the drop is refused.
					if (child.Tag.GetType() == typeof(TaskGroup) && this.NodeContainsChild(child, owner))
					{
						e.Effect = DragDropEffects.None;
						return;
					}
					// Tasks must stay inside task groups.
					if (child.Tag.GetType() == typeof(Task) && owner.Tag.GetType() == typeof(ProjectRelease))
					{
						e.Effect = DragDropEffects.None;
						return;
					}
					// Groups cannot go under tasks, since tasks hold no groups.
					if (child.Tag.GetType() == typeof(TaskGroup) && owner.Tag.GetType() == typeof(Task))
					{
						e.Effect = DragDropEffects.None;
						return;
					}
					// Releases are only top-level nodes and cannot be dragged into others.
					if (child.Tag.GetType() == typeof(ProjectRelease))
					{
						e.Effect = DragDropEffects.None;
						return;
					}

					// Every other pairing may drop, and DragDrop then moves the element.
					e.Effect = DragDropEffects.Move;
				}
			}
		}

		private void tvProjectTree_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the selected element after confirmation; with no node selected there
			// is nothing to remove.
			if (e.KeyCode == Keys.Delete && this.tvProjectTree.SelectedNode != null)
				this.RemoveSelectedElement();
		}

        #region ProjectTree Right click menu

        private void cmsContextMenu_btGenerateReleaseChangeLog_Click(object sender, EventArgs e)
        {
            // The menu item is shown only for releases and enabled only for Done ones, so the
            // selection is a finished release.
            ProjectRelease release = (ProjectRelease)selectedElement;
            
            try
            {
				// Any exception from generation is shown in a message box rather than thrown
				// further.
				Program.GenerateChangeLogs(release);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmsContextMenu_btDeleteElement_Click(object sender, EventArgs e)
        {
            // Delete from the menu goes through the same confirmation as the Delete key.
            this.RemoveSelectedElement();
        }


        private void cmsContextMenu_btNewRelease_Click(object sender, EventArgs e)
        {
            // The three New commands share their methods with the toolbar.
            this.AddRelease();
        }

        private void cmsContextMenu_btNewTaskGroup_Click(object sender, EventArgs e)
        {
            this.AddTaskGroup();
        }

        private void cmsContextMenu_btNewTask_Click(object sender, EventArgs e)
        {
            this.AddTask();
        }


        private void cmsContextMenu_btEditElement_Click(object sender, EventArgs e)
        {
            // Edits whichever element the tree last selected.
            Type elementType = this.selectedElement.GetType();

            // Calls the same edit method as the panel button for that type.
            if (elementType == typeof(ProjectRelease))
            {
                ProjectRelease source = (ProjectRelease)this.selectedElement;
                this.EditRelease(source);
            }
            else if (elementType == typeof(TaskGroup))
            {
                TaskGroup source = (TaskGroup)this.selectedElement;
                this.EditTaskGroup(source);
            }
            else if (elementType == typeof(Task))
            {
                Task source = (Task)this.selectedElement;
                this.EditTask(source);
            }
        }

        #endregion

        #endregion
        #endregion
        #endregion


        #region Events of Project's ressources panel

        /// <summary>
        /// Mettre à jour la liste des plugins associés.
        /// </summary>
        private void GenerateUsedPluginsList()
        {

            // The list is cleared first, so calling this again never duplicates entries.
            lsbProjectPluginsList.Items.Clear();

            // Program.currentProject must be set; only UsedPlugins may be null.
            if (Program.currentProject.UsedPlugins != null)
            {

                // Items follow UsedPlugins order, the order the index-based handlers rely on.
                for (int i = 0; i < Program.currentProject.UsedPlugins.Length; i++)
                {
                    // Throws KeyNotFoundException when the project names a plugin whose dll was
                    // not loaded.
                    lsbProjectPluginsList.Items.Add(Program.ChangeLogPlugins[Program.currentProject.UsedPlugins[i].Name]);
                }
            }
        }

		private void lsbProjectPluginsList_MouseDown(object sender, MouseEventArgs e)
		{
            // The item under the cursor is selected; -1 when the press is below the last item.
            int index = this.lsbProjectPluginsList.IndexFromPoint(e.Location);
            // Any button press moves the selection, so right click and double click act on the row
            // under the cursor.
            this.lsbProjectPluginsList.SelectedIndex = index;

            // Double left click on an item opens that plugin's settings form.
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && this.lsbProjectPluginsList.SelectedItem != null)
            {
                IChangeLogPlugin SelectedPlugin = (IChangeLogPlugin)this.lsbProjectPluginsList.SelectedItem;

                // After the form closes, its Parameters are copied into the matching UsedPlugins
                // entry and the project is marked dirty, whatever the user chose there.
                SelectedPlugin.ShowConfigurationForm();
                // The list index must equal the UsedPlugins index, which holds because both are
                // filled in the same order.
                Program.currentProject.UsedPlugins[lsbProjectPluginsList.SelectedIndex].Parameters = SelectedPlugin.Parameters;
                // The dirty flag is set after every configuration form, even when nothing changed.
                currentProjectMustBeSaved = true;
            }

            // Right click shows Remove only when over an item.
            if (Program.currentProject != null && e.Button == MouseButtons.Right)
            {

                // index is -1 below the last item.
                if (index != -1)
                {
                    cmsPluginsListMenu_btRemovePlugin.Visible = true;

                }
                else
                {
                    cmsPluginsListMenu_btRemovePlugin.Visible = false;
                }
                
                // Add is always offered; Remove only when a row was hit.
                this.cmsPluginsListMenu.Show(this.lsbProjectPluginsList, e.Location);


            }
		}

        private void lsbProjectPluginsList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 arrives for an empty list, and nothing is drawn then.
            if (e.Index != -1)
            {

                if ((e.State & DrawItemState.Selected) != 0)
                {
                    // Image de sélection
                    System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();

                    // Same rounded outline as the tree selection, but 3 px from the right edge.
                    p.AddArc(new Rectangle(e.Bounds.X, e.Bounds.Y, 2, 2), 180, 90);
                    // Example: a row 234 px wide puts the right arcs at X + 231 to 233.
                    p.AddArc(new Rectangle(e.Bounds.Width - 3 + e.Bounds.X, e.Bounds.Y, 2, 2), 270, 90);
                    p.AddArc(new Rectangle(e.Bounds.Width - 3 + e.Bounds.X, e.Bounds.Height - 3 + e.Bounds.Y, 2, 2), 0, 90);
                    p.AddArc(new Rectangle(e.Bounds.X, e.Bounds.Height - 3 + e.Bounds.Y, 2, 2), 90, 90);
                    p.CloseFigure();

                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Same gradient fill and border as a selected tree node.
                    e.Graphics.FillPath(selectedNodeBackgroundBrush, p);
                    e.Graphics.DrawPath(this.selectedNodeBorderPen, p);
                    p.Dispose();
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                }
                else
                {
                    // Unselected rows are cleared white.
                    e.Graphics.FillRectangle(this.defaultNodeBackgroundBrush, e.Bounds);
                }

                // Affichage du nom
                e.Graphics.DrawString(((IChangeLogPlugin)this.lsbProjectPluginsList.Items[e.Index]).Name, this.usedPluginFont, this.usedPluginBrush, e.Bounds.X, e.Bounds.Y + 3);
            }
        }

        private void lsbProjectPluginsList_Leave(object sender, EventArgs e)
        {
            // Clears the selection so no row stays highlighted when focus leaves the list.
            this.lsbProjectPluginsList.SelectedItem = null;
        }


        #endregion

        #region Informations panels

        /// <summary>
        /// selectedElement must be set; it throws on null.
        /// </summary>
        private void DisplayElementInformations()
        {
            // Any element display hides the welcome panel first.
            this.pnWelcomePanel.Visible = false;

            // Exact type tests pick one of the three panels; any other type changes nothing beyond
            // hiding the welcome panel.
            if (selectedElement.GetType() == typeof(Task))
            {
                ShowTaskDetailsPanel((Task)selectedElement);
            }
            else if (selectedElement.GetType() == typeof(TaskGroup))
            {
                ShowTaskGroupDetailsPanel((TaskGroup)selectedElement);
            }
            else if (selectedElement.GetType() == typeof(ProjectRelease))
            {
                ShowReleaseDetailsPanel((ProjectRelease)selectedElement);
            }
        }

        /// <exception cref="InvalidOperationException">Error : The given source is null.</exception>
        private void ShowTaskDetailsPanel(Task source)
        {
            // A null task throws instead of showing an empty panel.
            if (source == null)
                throw new InvalidOperationException("Source can't be null.");

            // All three New toolbar buttons are enabled, since a task's group can take new tasks
            // and groups.
            this.tsMainToolStrip_btNewRelease.Enabled = true;
            this.tsMainToolStrip_btNewTaskGroup.Enabled = true;
            this.tsMainToolStrip_btNewTask.Enabled = true;


            // The three panels sit on top of each other; exactly one is made visible.
            this.pnReleaseDetails.Visible = false;
            this.pnTaskGroupDetails.Visible = false;
            this.pnTaskDetails.Visible = true;

            // Button layout by state: Inactive and Aborted offer Activate, Active offers Finish,
            // Done offers Activate again. Abort is disabled once Done or Aborted.
            if (source.State == TodoState.Inactive)
            {
                this.btAbortTask.Enabled = true;
                this.btActiveTask.Visible = true;
                this.btActiveTask.Enabled = true;
                this.btFinishTask.Visible = false;
            }
            else if (source.State == TodoState.Done)
            {
                this.btAbortTask.Enabled = false;
                this.btFinishTask.Visible = false;
                this.btFinishTask.Enabled = false;
                this.btActiveTask.Visible = true;
                this.btActiveTask.Enabled = true;
            }
            else if (source.State == TodoState.Active)
            {
                this.btAbortTask.Enabled = true;
                this.btActiveTask.Visible = false;
                this.btFinishTask.Visible = true;
                this.btFinishTask.Enabled = true;
            }
            else // Aborted
            {
                this.btAbortTask.Enabled = false;
                this.btActiveTask.Visible = true;
                this.btActiveTask.Enabled = true;
                this.btFinishTask.Visible = false;
            }


            // Title
            this.pnTaskDetailsHeader.Title = source.Title;	// Actually the task's name.

            // The subtitle is built from a resource format string for each state.
            if (source.State == TodoState.Active)
            {
                // Dates use day, full month name and year in the configured UI culture.
                this.pnTaskDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Task.State.Active"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Done)
            {
                // Elapsed time lists only non-zero units. Under a minute the seconds are shown,
                // and 0 s shows as "1" second. Example: 1 day 2 h 0 min gives "1 days 2 hours".
                TimeSpan timeSpan = source.EndDate - source.StartDate;
                // Example: 0 days, 0 h, 0 min and 42 s give "42 seconds"; 1 day 0 h 0 min 30 s
                // give only "1 days", since seconds show only with no larger unit.
                StringBuilder period = new StringBuilder();

                if (timeSpan.Days > 0)
                    period.Append(timeSpan.Days + " " + Program.resourceManager.GetString("Global.Messages.Days") + " ");
                if (timeSpan.Hours > 0)
                    period.Append(timeSpan.Hours + " " + Program.resourceManager.GetString("Global.Messages.Hours") + " ");
                if (timeSpan.Minutes > 0)
                    period.Append(timeSpan.Minutes + " " + Program.resourceManager.GetString("Global.Messages.Minutes") + " ");

                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds == 0))
                    period.Append("1 " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");
                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds > 0))
                    period.Append(timeSpan.Seconds + " " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");

                // The Done format receives three arguments: start date, end date and elapsed text.
                this.pnTaskDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Task.State.Done"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), period.ToString());
            }
            else if (source.State == TodoState.Aborted)
            {
                // Aborted shows only the end date.
                this.pnTaskDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Task.State.Aborted"), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Inactive)
            {
                this.pnTaskDetailsHeader.SubTitle = Program.resourceManager.GetString("Task.State.Inactive");
            }

            // Description
            this.lbTaskDescriptionContent.Text = String.IsNullOrEmpty(source.Description) ? Program.resourceManager.GetString("Global.Messages.NoDescriptionAvailable") : source.Description;
            // Empty or null texts show the resource's "no description" message instead of a blank
            // box.
            this.lbTaskChangeLogDescriptionContent.Text = String.IsNullOrEmpty(source.ChangeLogDescription) ? Program.resourceManager.GetString("Global.Messages.NoDescriptionAvailable") : source.ChangeLogDescription;
        }

        /// <summary>
        /// Same layout as the task panel: toolbar state, one visible panel, a subtitle by state,
        /// and description texts.
        /// </summary>
        private void ShowTaskGroupDetailsPanel(TaskGroup source)
        {
            // All three New buttons are enabled, since a group can take tasks and groups.
            this.tsMainToolStrip_btNewRelease.Enabled = true;
            this.tsMainToolStrip_btNewTaskGroup.Enabled = true;
            this.tsMainToolStrip_btNewTask.Enabled = true;

            this.pnReleaseDetails.Visible = false;
            this.pnTaskGroupDetails.Visible = true;
            this.pnTaskDetails.Visible = false;

            // Title
            this.pnTaskGroupDetailsHeader.Title = source.Title;

            if (source.State == TodoState.Active)
            {
                this.pnTaskGroupDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("TaskGroup.State.Active"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Done)
            {
                // Elapsed time follows the same unit rules as tasks.
                TimeSpan timeSpan = source.EndDate - source.StartDate;
                StringBuilder period = new StringBuilder();

                if (timeSpan.Days > 0)
                    period.Append(timeSpan.Days + " " + Program.resourceManager.GetString("Global.Messages.Days") + " ");
                if (timeSpan.Hours > 0)
                    period.Append(timeSpan.Hours + " " + Program.resourceManager.GetString("Global.Messages.Hours") + " ");
                if (timeSpan.Minutes > 0)
                    period.Append(timeSpan.Minutes + " " + Program.resourceManager.GetString("Global.Messages.Minutes") + " ");

                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds == 0))
                    period.Append("1 " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");
                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds > 0))
                    period.Append(timeSpan.Seconds + " " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");

                // Uses the TaskGroup format keys, with the same three arguments as tasks.
                this.pnTaskGroupDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("TaskGroup.State.Done"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), period.ToString());
            }
            else if (source.State == TodoState.Aborted)
            {
                this.pnTaskGroupDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("TaskGroup.State.Aborted"), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Inactive)
            {
                this.pnTaskGroupDetailsHeader.SubTitle = Program.resourceManager.GetString("TaskGroup.State.Inactive");
            }



            // Description
            this.lbTaskGroupDescriptionContent.Text = String.IsNullOrEmpty(source.Description) ? Program.resourceManager.GetString("Global.Messages.NoDescriptionAvailable") : source.Description;
            // Same fallback text for empty descriptions as tasks.
            this.lbTaskGroupChangeLogDescriptionContent.Text = String.IsNullOrEmpty(source.ChangeLogDescription) ? Program.resourceManager.GetString("Global.Messages.NoDescriptionAvailable") : source.ChangeLogDescription;
        }

        private void ShowReleaseDetailsPanel(ProjectRelease source)
        {
            this.tsMainToolStrip_btNewRelease.Enabled = true;
            this.tsMainToolStrip_btNewTaskGroup.Enabled = true;
            // New Task is disabled because tasks need a group; with a release selected, AddTask
            // would find none.
            this.tsMainToolStrip_btNewTask.Enabled = false;

            // Shows the release panel and hides the other two.
            this.pnReleaseDetails.Visible = true;
            this.pnTaskGroupDetails.Visible = false;
            this.pnTaskDetails.Visible = false;

            // Title
            this.pnReleaseDetailsHeader.Title = "Release " + source.Version.ToString() + ".*" + (String.IsNullOrEmpty(source.CodeName) ? String.Empty : " - " + source.CodeName);

            // Example title: version "1.2" with code name "Alpha" gives "Release 1.2.* - Alpha";
            // an empty code name gives "Release 1.2.*".
            if (source.State == TodoState.Active)
            {
                this.pnReleaseDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Release.State.Active"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Done)
            {
                // Elapsed time follows the same unit rules as tasks and groups.
                TimeSpan timeSpan = source.EndDate - source.StartDate;
                StringBuilder period = new StringBuilder();

                if (timeSpan.Days > 0)
                    period.Append(timeSpan.Days + " " + Program.resourceManager.GetString("Global.Messages.Days") + " ");
                if (timeSpan.Hours > 0)
                    period.Append(timeSpan.Hours + " " + Program.resourceManager.GetString("Global.Messages.Hours") + " ");
                if (timeSpan.Minutes > 0)
                    period.Append(timeSpan.Minutes + " " + Program.resourceManager.GetString("Global.Messages.Minutes") + " ");

                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds == 0))
                    period.Append("1 " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");
                if ((timeSpan.Days == 0) && (timeSpan.Hours == 0) && (timeSpan.Minutes == 0) && (timeSpan.Seconds > 0))
                    period.Append(timeSpan.Seconds + " " + Program.resourceManager.GetString("Global.Messages.Seconds") + " ");

                this.pnReleaseDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Release.State.Done"), source.StartDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat), period.ToString());
            }
            else if (source.State == TodoState.Aborted)
            {
                // Aborted shows only the end date, as for tasks.
                this.pnReleaseDetailsHeader.SubTitle = String.Format(Program.resourceManager.GetString("Release.State.Aborted"), source.EndDate.ToString("dd MMMM yyyy", Program.configuration.UICulture.DateTimeFormat));
            }
            else if (source.State == TodoState.Inactive)
            {
                // The task inactive text is reused for releases.
                this.pnReleaseDetailsHeader.SubTitle = Program.resourceManager.GetString("Task.State.Inactive");
            }

            // Description
            this.lbReleaseDescriptionContent.Text = String.IsNullOrEmpty(source.Description) ? Program.resourceManager.GetString("Global.Messages.NoDescriptionAvailable") : source.Description;
        }

        #endregion Informations panels

        #region About

        private void lbIconCredits_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it in the default browser.
            Process.Start("http://dryicons.com/");
        }
        
        /// <summary>
        /// Check if the child node is in the parent nodes.
        /// </summary>
        private Boolean NodeContainsChild(TreeNode parent, TreeNode match)
        {
            // Depth-first search of parent's descendants; used to stop a group being dropped into
            // its own subtree.
            Boolean result = false;

            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                // TreeNode does not override Equals, so this compares node references.
                if (parent.Nodes[i].Equals(match))
                {
                    result = true;
                    break;
                }

                // Recurses only into nodes that have children, stopping at the first match.
                if (parent.Nodes[i].Nodes.Count > 0 && NodeContainsChild(parent.Nodes[i], match))
                {
                    result = true;
                    break;
                }
            }

            // False when match is not found anywhere below parent.
            return result;
        }

        #endregion About

        #region ProjectPlugins menu events

        private void cmsPluginsListMenu_btRemovePlugin_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (this.lsbProjectPluginsList.SelectedIndex != -1)
            {
                // The list index matches UsedPlugins, as both are filled in the same order.
                Program.currentProject.RemovePlugin(Program.currentProject.UsedPlugins[this.lsbProjectPluginsList.SelectedIndex]);
                // The list item is removed directly instead of rebuilding the list, which keeps
                // list and UsedPlugins indexes aligned.
                this.lsbProjectPluginsList.Items.RemoveAt(lsbProjectPluginsList.SelectedIndex);
                // Removing a plugin marks the project dirty.
                this.currentProjectMustBeSaved = true;
            }
        }

        private void cmsPluginsListMenu_btAddPlugin_Click(object sender, EventArgs e)
        {
            using (PluginsAssociationForm form = new PluginsAssociationForm())
            {
                // Nothing changes when the dialog is cancelled or no plugin is chosen.
                if (form.ShowDialog() == DialogResult.OK && form.SelectedPlugin != null) {
                    // On ajoute le plugin seléctionné au projet courant.
                    Program.currentProject.AddPlugin(new PluginConfiguration(form.SelectedPlugin.ToString()));
                    // The new plugin is taken to be the last entry after AddPlugin.
                    Program.currentProject.UsedPlugins[Program.currentProject.UsedPlugins.Length - 1].Parameters = form.SelectedPlugin.Parameters;
                    // On actualise  la liste du projet courant.
                    this.GenerateUsedPluginsList();
                    // Adding a plugin marks the project dirty.
                    this.currentProjectMustBeSaved = true;
                }
            }
        }

        #endregion
    }

}
