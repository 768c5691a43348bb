/*
 * Modal dialog for entering a whole-number sample rate. The caller sets SelectedRate before
 * showing it, Load copies that value into the text box, and OK copies the entered value back.
 * Cancel leaves SelectedRate as it was.
 */
using System.ComponentModel;
using System.Windows.Forms;
using App.Strings;
using Media;

namespace AudioConverter;

public class FormCustomAudioSampleRate : Form
{
	public int SelectedRate;

	private IContainer components;
	private Label label1;
	private Label label2;
	private Button buttonOk;
	private Button buttonCancel;
	private DecimalTextBox textBoxSampleRate;
	private Label label3;

	public FormCustomAudioSampleRate()
	{
		InitializeComponent();
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
		// decimal.ToInt32 truncates toward zero and throws OverflowException for values outside
		// the int range.
		SelectedRate = decimal.ToInt32(textBoxSampleRate.Value);
	}

	private void FormCustomAudioSampleRate_Load(object sender, EventArgs e)
	{
		textBoxSampleRate.Text = string.Format(StringTable.GetString37(), SelectedRate);
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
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
		var resources = new ComponentResourceManager(typeof(FormCustomAudioSampleRate));
		label1 = new Label();
		label2 = new Label();
		buttonOk = new Button();
		buttonCancel = new Button();
		textBoxSampleRate = new DecimalTextBox();
		label3 = new Label();
		SuspendLayout();

		resources.ApplyResources(label1, StringTable.GetString127());
		label1.Name = StringTable.GetString127();

		resources.ApplyResources(label2, StringTable.GetString132());
		label2.Name = StringTable.GetString132();

		buttonOk.DialogResult = DialogResult.OK;
		resources.ApplyResources(buttonOk, StringTable.GetString120());
		buttonOk.Name = StringTable.GetString120();
		buttonOk.UseVisualStyleBackColor = true;
		buttonOk.Click += buttonOk_Click;

		buttonCancel.DialogResult = DialogResult.Cancel;
		resources.ApplyResources(buttonCancel, StringTable.GetString13());
		buttonCancel.Name = StringTable.GetString13();
		buttonCancel.UseVisualStyleBackColor = true;
		buttonCancel.Click += buttonCancel_Click;

		textBoxSampleRate.AllowDecimal = false;
		resources.ApplyResources(textBoxSampleRate, StringTable.GetString129());
		textBoxSampleRate.Name = StringTable.GetString129();

		resources.ApplyResources(label3, StringTable.GetString130());
		label3.Name = StringTable.GetString130();

		AcceptButton = buttonOk;
		resources.ApplyResources(this, StringTable.GetString14());
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buttonCancel;
		Controls.Add(label3);
		Controls.Add(textBoxSampleRate);
		Controls.Add(buttonCancel);
		Controls.Add(buttonOk);
		Controls.Add(label2);
		Controls.Add(label1);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.GetString133();
		Load += FormCustomAudioSampleRate_Load;
		ResumeLayout(false);
		PerformLayout();
	}
}
