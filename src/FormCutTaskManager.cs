/*
 * Dialog that lists the cut tasks of a CutTaskStore, which the caller must assign to TaskStore
 * before showing it. The buttons and the list's context menu lead to the same add, modify and
 * delete methods. Each of these edits TaskStore.CutTasks in place and then rebuilds the whole
 * list, so row i always shows CutTasks[i]. Column widths are recomputed on DPI changes, except
 * under Mono.
 */
using System.ComponentModel;
using App.Strings;
using Media;

namespace AudioConverter;

public partial class FormCutTaskManager : Form
{
	public CutTaskStore TaskStore;

	private IContainer components;
	private ListView listViewCutTasks;
	private Label label1;
	private Button buttonAddNewCutTask;
	private Button buttonDeleteCutTask;
	private Button buttonModifyNewCutTask;
	private Button buttonOk;
	private ColumnHeader columnHeader1;
	private ColumnHeader columnHeader2;
	private ColumnHeader columnHeader3;
	private Label labelFileName;
	private Label label3;
	private ContextMenuStrip contextMenuStrip1;
	private ToolStripMenuItem toolStripMenuItemAddNewCutTask;
	private ToolStripMenuItem toolStripMenuItemModifyNewCutTask;
	private ToolStripMenuItem toolStripMenuItemDeleteCutTask;

	public FormCutTaskManager()
	{
		InitializeComponent();
		// Under Mono the DpiChanged handler is not attached, so column widths are not rescaled
		// there.
		if (Type.GetType("Mono.Runtime") == null)
		{
			SubscribeDpiChanged();
		}
	}

	private void SubscribeDpiChanged()
	{
		DpiChanged += FormCutTaskManager_DpiChanged;
	}

	private void FormCutTaskManager_Load(object sender, EventArgs e)
	{
		// Reads TaskStore during Load, so a null TaskStore throws here.
		labelFileName.Text = System.IO.Path.GetFileName(TaskStore.CurrentFileName);
		RefreshListView();
	}

	private void RefreshListView()
	{
		listViewCutTasks.BeginUpdate();
		listViewCutTasks.Items.Clear();
		for (var i = 0; i < TaskStore.CutTasks.Count; i++)
		{
			var task = TaskStore.CutTasks[i];
			listViewCutTasks.Items.Add(new ListViewItem(new[]
			{
				(i + 1).ToString(),
				string.Format(StringTable.GetString37(), task.StartTime),
				string.Format(StringTable.GetString37(), task.EndTime),
			}));
		}
		listViewCutTasks.EndUpdate();
	}

	private void AdjustColumnWidth()
	{
		// Converts logical widths to device pixels for the current DPI; at 200% scaling, 120
		// becomes 240.
		columnHeader1.Width = LogicalToDeviceUnits(120);
		columnHeader2.Width = LogicalToDeviceUnits(120);
		columnHeader3.Width = LogicalToDeviceUnits(220);
	}

	private void AddNewCutTask()
	{
		using var form = new FormAddNewCutTask();

		form.SourcePath = TaskStore.CurrentFileName;

		if (form.ShowDialog() == DialogResult.OK)
		{
			var newTask = form.Result;
			TaskStore.CutTasks?.Add(newTask);
			RefreshListView();
		}
	}

	private void ModifyNewCutTask()
	{
		if (listViewCutTasks.SelectedItems.Count > 0)
		{
			// Only the first selected row is used, and its index maps straight to CutTasks.
			var index = listViewCutTasks.SelectedItems[0].Index;
			var currentFileName = TaskStore.CurrentFileName;
			var currentTask = TaskStore.CutTasks[index];

			using var form = new FormModifyNewCutTask
			{
				SourcePath = currentFileName,
				Result = currentTask,
			};
			// The list refreshes whatever the dialog returns, and the store entry is never
			// replaced. Any change must therefore be made on the task object passed in as Result.
			form.ShowDialog();
			RefreshListView();
		}
	}

	private void DeleteNewCutTask()
	{
		if (listViewCutTasks.SelectedItems.Count > 0)
		{
			var index = listViewCutTasks.SelectedItems[0].Index;
			// This view index is a valid CutTasks index only because every edit rebuilds the list.
			TaskStore.CutTasks.RemoveAt(index);
			RefreshListView();
		}
	}

	private void buttonAddNewCutTask_Click(object sender, EventArgs e)
	{
		AddNewCutTask();
	}

	private void buttonModifyNewCutTask_Click(object sender, EventArgs e)
	{
		ModifyNewCutTask();
	}

	private void buttonDeleteCutTask_Click(object sender, EventArgs e)
	{
		DeleteNewCutTask();
	}

	private void toolStripMenuItemAddNewCutTask_Click(object sender, EventArgs e)
	{
		AddNewCutTask();
	}

	private void toolStripMenuItemModifyNewCutTask_Click(object sender, EventArgs e)
	{
		ModifyNewCutTask();
	}

	private void toolStripMenuItemDeleteCutTask_Click(object sender, EventArgs e)
	{
		DeleteNewCutTask();
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
	}

	private void FormCutTaskManager_DpiChanged(object sender, DpiChangedEventArgs e)
	{
		AdjustColumnWidth();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		var resources = new ComponentResourceManager(typeof(FormCutTaskManager));
		listViewCutTasks = new ListView();
		columnHeader1 = new ColumnHeader();
		columnHeader2 = new ColumnHeader();
		columnHeader3 = new ColumnHeader();
		contextMenuStrip1 = new ContextMenuStrip(components);
		toolStripMenuItemAddNewCutTask = new ToolStripMenuItem();
		toolStripMenuItemModifyNewCutTask = new ToolStripMenuItem();
		toolStripMenuItemDeleteCutTask = new ToolStripMenuItem();
		label1 = new Label();
		buttonAddNewCutTask = new Button();
		buttonDeleteCutTask = new Button();
		buttonModifyNewCutTask = new Button();
		buttonOk = new Button();
		labelFileName = new Label();
		label3 = new Label();
		contextMenuStrip1.SuspendLayout();
		SuspendLayout();

		listViewCutTasks.Columns.AddRange(new[] { columnHeader1, columnHeader2, columnHeader3 });
		listViewCutTasks.ContextMenuStrip = contextMenuStrip1;
		listViewCutTasks.FullRowSelect = true;
		listViewCutTasks.GridLines = true;
		resources.ApplyResources(listViewCutTasks, StringTable.GetString134());
		listViewCutTasks.Name = StringTable.GetString134();
		listViewCutTasks.UseCompatibleStateImageBehavior = false;
		listViewCutTasks.View = View.Details;

		resources.ApplyResources(columnHeader1, StringTable.GetString135());
		resources.ApplyResources(columnHeader2, StringTable.GetString136());
		resources.ApplyResources(columnHeader3, StringTable.GetString137());

		contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItemAddNewCutTask, toolStripMenuItemModifyNewCutTask, toolStripMenuItemDeleteCutTask });
		contextMenuStrip1.Name = StringTable.GetString138();
		resources.ApplyResources(contextMenuStrip1, StringTable.GetString138());

		toolStripMenuItemAddNewCutTask.Name = StringTable.GetString139();
		resources.ApplyResources(toolStripMenuItemAddNewCutTask, StringTable.GetString139());
		toolStripMenuItemAddNewCutTask.Click += toolStripMenuItemAddNewCutTask_Click;

		toolStripMenuItemModifyNewCutTask.Name = StringTable.GetString140();
		resources.ApplyResources(toolStripMenuItemModifyNewCutTask, StringTable.GetString140());
		toolStripMenuItemModifyNewCutTask.Click += toolStripMenuItemModifyNewCutTask_Click;

		toolStripMenuItemDeleteCutTask.Name = StringTable.GetString141();
		resources.ApplyResources(toolStripMenuItemDeleteCutTask, StringTable.GetString141());
		toolStripMenuItemDeleteCutTask.Click += toolStripMenuItemDeleteCutTask_Click;

		resources.ApplyResources(label1, StringTable.GetString142());
		label1.Name = StringTable.GetString142();

		resources.ApplyResources(buttonAddNewCutTask, StringTable.GetString106());
		buttonAddNewCutTask.Name = StringTable.GetString106();
		buttonAddNewCutTask.UseVisualStyleBackColor = true;
		buttonAddNewCutTask.Click += buttonAddNewCutTask_Click;

		resources.ApplyResources(buttonDeleteCutTask, StringTable.GetString143());
		buttonDeleteCutTask.Name = StringTable.GetString143();
		buttonDeleteCutTask.UseVisualStyleBackColor = true;
		buttonDeleteCutTask.Click += buttonDeleteCutTask_Click;

		resources.ApplyResources(buttonModifyNewCutTask, StringTable.GetString144());
		buttonModifyNewCutTask.Name = StringTable.GetString144();
		buttonModifyNewCutTask.UseVisualStyleBackColor = true;
		buttonModifyNewCutTask.Click += buttonModifyNewCutTask_Click;

		buttonOk.DialogResult = DialogResult.OK;
		resources.ApplyResources(buttonOk, StringTable.GetString17());
		buttonOk.Name = StringTable.GetString17();
		buttonOk.UseVisualStyleBackColor = true;
		buttonOk.Click += buttonOk_Click;

		resources.ApplyResources(labelFileName, StringTable.GetString125());
		labelFileName.Name = StringTable.GetString125();

		resources.ApplyResources(label3, StringTable.GetString145());
		label3.Name = StringTable.GetString145();

		resources.ApplyResources(this, StringTable.GetString14());
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(label3);
		Controls.Add(labelFileName);
		Controls.Add(buttonOk);
		Controls.Add(buttonModifyNewCutTask);
		Controls.Add(buttonDeleteCutTask);
		Controls.Add(buttonAddNewCutTask);
		Controls.Add(label1);
		Controls.Add(listViewCutTasks);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.GetString146();
		Load += FormCutTaskManager_Load;
		contextMenuStrip1.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
