using System;
using System.Management;
using System.Windows.Forms;
using System.Drawing;

public partial class OptionsDialog : Form
{
	/// <summary>
	/// Обязательная переменная конструктора.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private Panel optionsPanel;
	public CheckBox Option111;
	public CheckBox Option110;
	public CheckBox Option109;
	public CheckBox Option108;
	public CheckBox Option26;
	public CheckBox Option25;
	public CheckBox Option24;
	public CheckBox Option21;
	public CheckBox Option23;
	public CheckBox Option22;
	public CheckBox Option15;
	public CheckBox Option5;
	public CheckBox Option12;
	public CheckBox Option1;
	public CheckBox Option8;
	public CheckBox Option2;
	public CheckBox Option11;
	public CheckBox Option3;
	public CheckBox Option7;
	public CheckBox Option4;
	public CheckBox Option16;
	public CheckBox Option6;
	public CheckBox Option20;
	public CheckBox Option9;
	public CheckBox Option14;
	public CheckBox Option10;
	public CheckBox Option13;
	public CheckBox Option17;
	public CheckBox Option19;
	public CheckBox Option18;
	public CheckBox Option113;
	public CheckBox Option112;
	public LinkLabel MessageLink;
	public CheckBox Option136;
	public CheckBox Option135;
	private HoverLinkLabel doneLink;
	public CheckBox Option137;
	private static OptionsDialog instance;

	/// <summary>
	/// Handlers below act on this static reference, so they always act on the most recently
	/// constructed dialog, not on the sender.
	/// </summary>
	public OptionsDialog()
	{
		instance = this;
		InitializeComponent();
	}

	/// <summary>
	/// The designer container is disposed only on an explicit Dispose, not during finalization.
	/// </summary>
	protected override void Dispose(bool e)
	{
		if(e)
		{
			if(components != null) components.Dispose();
		}
		base.Dispose(e);
	}

	private void InitializeComponent()
	{
		optionsPanel = CreatePanel();
		Option111 = CreateCheckBox();
		Option110 = CreateCheckBox();
		Option109 = CreateCheckBox();
		Option108 = CreateCheckBox();
		Option26 = CreateCheckBox();
		Option25 = CreateCheckBox();
		Option21 = CreateCheckBox();
		Option23 = CreateCheckBox();
		Option22 = CreateCheckBox();
		Option15 = CreateCheckBox();
		Option5 = CreateCheckBox();
		Option12 = CreateCheckBox();
		Option1 = CreateCheckBox();
		Option8 = CreateCheckBox();
		Option2 = CreateCheckBox();
		Option11 = CreateCheckBox();
		Option3 = CreateCheckBox();
		Option7 = CreateCheckBox();
		Option4 = CreateCheckBox();
		Option16 = CreateCheckBox();
		Option6 = CreateCheckBox();
		Option20 = CreateCheckBox();
		Option9 = CreateCheckBox();
		Option14 = CreateCheckBox();
		Option10 = CreateCheckBox();
		Option13 = CreateCheckBox();
		Option17 = CreateCheckBox();
		Option19 = CreateCheckBox();
		Option18 = CreateCheckBox();
		Option24 = CreateCheckBox();
		Option136 = CreateCheckBox();
		Option135 = CreateCheckBox();
		MessageLink = CreateLinkLabel();
		Option113 = CreateCheckBox();
		Option112 = CreateCheckBox();
		doneLink = new HoverLinkLabel();
		Option137 = CreateCheckBox();
		SuspendControlLayout(optionsPanel);
		SuspendFormLayout(this);
		//
		// optionsPanel
		//
		AddControl(GetControls(optionsPanel), Option137);
		AddControl(GetControls(optionsPanel), Option24);
		AddControl(GetControls(optionsPanel), Option136);
		AddControl(GetControls(optionsPanel), Option135);
		AddControl(GetControls(optionsPanel), MessageLink);
		AddControl(GetControls(optionsPanel), Option113);
		AddControl(GetControls(optionsPanel), Option112);
		AddControl(GetControls(optionsPanel), Option111);
		AddControl(GetControls(optionsPanel), Option110);
		AddControl(GetControls(optionsPanel), Option109);
		AddControl(GetControls(optionsPanel), Option108);
		AddControl(GetControls(optionsPanel), Option26);
		AddControl(GetControls(optionsPanel), Option25);
		AddControl(GetControls(optionsPanel), Option21);
		AddControl(GetControls(optionsPanel), Option23);
		AddControl(GetControls(optionsPanel), Option22);
		AddControl(GetControls(optionsPanel), Option15);
		AddControl(GetControls(optionsPanel), Option5);
		AddControl(GetControls(optionsPanel), Option12);
		AddControl(GetControls(optionsPanel), Option1);
		AddControl(GetControls(optionsPanel), Option8);
		AddControl(GetControls(optionsPanel), Option2);
		AddControl(GetControls(optionsPanel), Option11);
		AddControl(GetControls(optionsPanel), Option3);
		AddControl(GetControls(optionsPanel), Option7);
		AddControl(GetControls(optionsPanel), Option4);
		AddControl(GetControls(optionsPanel), Option16);
		AddControl(GetControls(optionsPanel), Option6);
		AddControl(GetControls(optionsPanel), Option20);
		AddControl(GetControls(optionsPanel), Option9);
		AddControl(GetControls(optionsPanel), Option14);
		AddControl(GetControls(optionsPanel), Option10);
		AddControl(GetControls(optionsPanel), Option13);
		AddControl(GetControls(optionsPanel), Option17);
		AddControl(GetControls(optionsPanel), Option19);
		AddControl(GetControls(optionsPanel), Option18);
		optionsPanel.Location = new Point(21, 12);
		optionsPanel.Name = Module1.gl<string>(56952211u);
		optionsPanel.Size = new Size(437, 139);
		optionsPanel.TabIndex = 4;
		optionsPanel.Paint += new PaintEventHandler(OptionsPanel_Paint);
		//
		// Option137
		//
		Option137.AutoSize = true;
		Option137.Cursor = Cursors.Hand;
		Option137.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option137.ForeColor = Color.DimGray;
		Option137.Location = new Point(12, 11);
		Option137.Name = Module1.gn<string>(4010050508u);
		Option137.Size = new Size(66, 17);
		Option137.TabIndex = 137;
		Option137.Text = Module1.gk<string>(1863516959u);
		Option137.UseVisualStyleBackColor = true;
		//
		// Option24
		//
		Option24.AutoSize = true;
		Option24.Cursor = Cursors.Hand;
		Option24.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option24.ForeColor = Color.DimGray;
		Option24.Location = new Point(299, 96);
		Option24.Name = Module1.gm<string>(1019551992u);
		Option24.Size = new Size(59, 17);
		Option24.TabIndex = 24;
		Option24.Text = Module1.gm<string>(4165950052u);
		Option24.UseVisualStyleBackColor = true;
		//
		// Option136
		//
		Option136.AutoSize = true;
		Option136.Cursor = Cursors.Hand;
		Option136.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option136.ForeColor = Color.DimGray;
		Option136.Location = new Point(156, 113);
		Option136.Name = Module1.gl<string>(2516398803u);
		Option136.Size = new Size(59, 17);
		Option136.TabIndex = 136;
		Option136.Text = Module1.gn<string>(925908904u);
		Option136.UseVisualStyleBackColor = true;
		//
		// Option135
		//
		Option135.AutoSize = true;
		Option135.Cursor = Cursors.Hand;
		Option135.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option135.ForeColor = Color.DimGray;
		Option135.Location = new Point(84, 113);
		Option135.Name = Module1.gn<string>(4212418273u);
		Option135.Size = new Size(55, 17);
		Option135.TabIndex = 135;
		Option135.Text = Module1.gj<string>(2804781860u);
		Option135.UseVisualStyleBackColor = true;
		//
		// MessageLink
		//
		MessageLink.BackColor = Color.White;
		MessageLink.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		MessageLink.ForeColor = Color.Gray;
		MessageLink.LinkArea = new LinkArea(16, 0);
		MessageLink.Location = new Point(71, 7);
		MessageLink.Name = Module1.gk<string>(3187868043u);
		MessageLink.Size = new Size(293, 17);
		MessageLink.TabIndex = 134;
		MessageLink.Text = Module1.gn<string>(1523492903u);
		MessageLink.TextAlign = ContentAlignment.TopCenter;
		MessageLink.UseCompatibleTextRendering = true;
		//
		// Option113
		//
		Option113.AutoSize = true;
		Option113.Cursor = Cursors.Hand;
		Option113.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option113.ForeColor = Color.DimGray;
		Option113.Location = new Point(228, 113);
		Option113.Name = Module1.gk<string>(1710232772u);
		Option113.Size = new Size(56, 17);
		Option113.TabIndex = 113;
		Option113.Text = Module1.gl<string>(2081150528u);
		Option113.UseVisualStyleBackColor = true;
		//
		// Option112
		//
		Option112.AutoSize = true;
		Option112.Cursor = Cursors.Hand;
		Option112.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option112.ForeColor = Color.DimGray;
		Option112.Location = new Point(12, 96);
		Option112.Name = Module1.gk<string>(1640345727u);
		Option112.Size = new Size(56, 17);
		Option112.TabIndex = 112;
		Option112.Text = Module1.gk<string>(3780156540u);
		Option112.UseVisualStyleBackColor = true;
		//
		// Option111
		//
		Option111.AutoSize = true;
		Option111.Cursor = Cursors.Hand;
		Option111.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option111.ForeColor = Color.DimGray;
		Option111.Location = new Point(371, 96);
		Option111.Name = Module1.gk<string>(2208615814u);
		Option111.Size = new Size(49, 17);
		Option111.TabIndex = 111;
		Option111.Text = Module1.gk<string>(884264730u);
		Option111.UseVisualStyleBackColor = true;
		//
		// Option110
		//
		Option110.AutoSize = true;
		Option110.Cursor = Cursors.Hand;
		Option110.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option110.ForeColor = Color.DimGray;
		Option110.Location = new Point(371, 79);
		Option110.Name = Module1.gl<string>(3265723921u);
		Option110.Size = new Size(56, 17);
		Option110.TabIndex = 110;
		Option110.Text = Module1.gj<string>(1692388364u);
		Option110.UseVisualStyleBackColor = true;
		//
		// Option109
		//
		Option109.AutoSize = true;
		Option109.Cursor = Cursors.Hand;
		Option109.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option109.ForeColor = Color.DimGray;
		Option109.Location = new Point(299, 79);
		Option109.Name = Module1.gj<string>(1869244925u);
		Option109.Size = new Size(59, 17);
		Option109.TabIndex = 109;
		Option109.Text = Module1.gl<string>(444015322u);
		Option109.UseVisualStyleBackColor = true;
		//
		// Option108
		//
		Option108.AutoSize = true;
		Option108.Cursor = Cursors.Hand;
		Option108.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option108.ForeColor = Color.DimGray;
		Option108.Location = new Point(371, 45);
		Option108.Name = Module1.gm<string>(1656496683u);
		Option108.Size = new Size(62, 17);
		Option108.TabIndex = 108;
		Option108.Text = Module1.gj<string>(2041518774u);
		Option108.UseVisualStyleBackColor = true;
		//
		// Option26
		//
		Option26.AutoSize = true;
		Option26.Cursor = Cursors.Hand;
		Option26.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		Option26.ForeColor = Color.DimGray;
		Option26.Location = new Point(371, 28);
		Option26.Name = Module1.gl<string>(1792465224u);
		Option26.Size = new Size(56, 17);
		Option26.TabIndex = 26;
		Option26.Text = Module1.gl<string>(3109098804u);
		Option26.UseVisualStyleBackColor = true;
		//
		// Option25
		//
		Option25.AutoSize = true;
		Option25.Cursor = Cursors.Hand;
		Option25.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option25.ForeColor = Color.DimGray;
		Option25.Location = new Point(299, 62);
		Option25.Name = Module1.gj<string>(250039604u);
		Option25.Size = new Size(54, 17);
		Option25.TabIndex = 25;
		Option25.Text = Module1.gj<string>(3832997944u);
		Option25.UseVisualStyleBackColor = true;
		//
		// Option21
		//
		Option21.AutoSize = true;
		Option21.Cursor = Cursors.Hand;
		Option21.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option21.ForeColor = Color.DimGray;
		Option21.Location = new Point(299, 28);
		Option21.Name = Module1.gl<string>(319206527u);
		Option21.Size = new Size(54, 17);
		Option21.TabIndex = 21;
		Option21.Text = Module1.gj<string>(4182128354u);
		Option21.UseVisualStyleBackColor = true;
		//
		// Option23
		//
		Option23.AutoSize = true;
		Option23.Cursor = Cursors.Hand;
		Option23.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option23.ForeColor = Color.DimGray;
		Option23.Location = new Point(156, 96);
		Option23.Name = Module1.gj<string>(2930384291u);
		Option23.Size = new Size(56, 17);
		Option23.TabIndex = 23;
		Option23.Text = Module1.gm<string>(1200835006u);
		Option23.UseVisualStyleBackColor = true;
		//
		// Option22
		//
		Option22.AutoSize = true;
		Option22.Cursor = Cursors.Hand;
		Option22.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		Option22.ForeColor = Color.DimGray;
		Option22.Location = new Point(299, 45);
		Option22.Name = Module1.gm<string>(4134918169u);
		Option22.Size = new Size(48, 17);
		Option22.TabIndex = 22;
		Option22.Text = Module1.gn<string>(923556655u);
		Option22.UseVisualStyleBackColor = true;
		//
		// Option15
		//
		Option15.AutoSize = true;
		Option15.Cursor = Cursors.Hand;
		Option15.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option15.ForeColor = Color.DimGray;
		Option15.Location = new Point(84, 96);
		Option15.Name = Module1.gj<string>(3891065215u);
		Option15.Size = new Size(56, 17);
		Option15.TabIndex = 15;
		Option15.Text = Module1.gn<string>(4013836657u);
		Option15.UseVisualStyleBackColor = true;
		//
		// Option5
		//
		Option5.AutoSize = true;
		Option5.Cursor = Cursors.Hand;
		Option5.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option5.ForeColor = Color.DimGray;
		Option5.Location = new Point(12, 79);
		Option5.Name = Module1.gl<string>(964768504u);
		Option5.Size = new Size(56, 17);
		Option5.TabIndex = 5;
		Option5.Text = Module1.gj<string>(1501783667u);
		Option5.UseVisualStyleBackColor = true;
		//
		// Option12
		//
		Option12.AutoSize = true;
		Option12.Cursor = Cursors.Hand;
		Option12.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option12.ForeColor = Color.DimGray;
		Option12.Location = new Point(156, 79);
		Option12.Name = Module1.gn<string>(3369574527u);
		Option12.Size = new Size(56, 17);
		Option12.TabIndex = 12;
		Option12.Text = Module1.gm<string>(1287829757u);
		Option12.UseVisualStyleBackColor = true;
		//
		// Option1
		//
		Option1.AutoSize = true;
		Option1.Cursor = Cursors.Hand;
		Option1.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option1.ForeColor = Color.DimGray;
		Option1.Location = new Point(12, 113);
		Option1.Name = Module1.gn<string>(600818940u);
		Option1.Size = new Size(53, 17);
		Option1.TabIndex = 1;
		Option1.Text = Module1.gk<string>(4209987123u);
		Option1.UseVisualStyleBackColor = true;
		//
		// Option8
		//
		Option8.AutoSize = true;
		Option8.Cursor = Cursors.Hand;
		Option8.Font = new Font(Module1.gk<string>(3056602456u), 8.25f);
		Option8.ForeColor = Color.DimGray;
		Option8.Location = new Point(371, 62);
		Option8.Name = Module1.gm<string>(1492048093u);
		Option8.Size = new Size(56, 17);
		Option8.TabIndex = 8;
		Option8.Text = Module1.gk<string>(2293347542u);
		Option8.UseVisualStyleBackColor = true;
		//
		// Option2
		//
		Option2.AutoSize = true;
		Option2.Cursor = Cursors.Hand;
		Option2.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option2.ForeColor = Color.DimGray;
		Option2.Location = new Point(12, 28);
		Option2.Name = Module1.gj<string>(3929596118u);
		Option2.Size = new Size(60, 17);
		Option2.TabIndex = 2;
		Option2.Text = Module1.gl<string>(385295664u);
		Option2.UseVisualStyleBackColor = true;
		//
		// Option11
		//
		Option11.AutoSize = true;
		Option11.Cursor = Cursors.Hand;
		Option11.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option11.ForeColor = Color.DimGray;
		Option11.Location = new Point(156, 62);
		Option11.Name = Module1.gk<string>(2757372236u);
		Option11.Size = new Size(56, 17);
		Option11.TabIndex = 11;
		Option11.Text = Module1.gn<string>(114085595u);
		Option11.UseVisualStyleBackColor = true;
		//
		// Option3
		//
		Option3.AutoSize = true;
		Option3.Cursor = Cursors.Hand;
		Option3.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option3.ForeColor = Color.DimGray;
		Option3.Location = new Point(12, 45);
		Option3.Name = Module1.gm<string>(722489744u);
		Option3.Size = new Size(57, 17);
		Option3.TabIndex = 3;
		Option3.Text = Module1.gj<string>(1134322409u);
		Option3.UseVisualStyleBackColor = true;
		//
		// Option7
		//
		Option7.AutoSize = true;
		Option7.Cursor = Cursors.Hand;
		Option7.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option7.ForeColor = Color.DimGray;
		Option7.Location = new Point(84, 45);
		Option7.Name = Module1.gk<string>(1651856014u);
		Option7.Size = new Size(55, 17);
		Option7.TabIndex = 7;
		Option7.Text = Module1.gm<string>(1963099843u);
		Option7.UseVisualStyleBackColor = true;
		//
		// Option4
		//
		Option4.AutoSize = true;
		Option4.Cursor = Cursors.Hand;
		Option4.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option4.ForeColor = Color.DimGray;
		Option4.Location = new Point(12, 62);
		Option4.Name = Module1.gm<string>(4206522847u);
		Option4.Size = new Size(63, 17);
		Option4.TabIndex = 4;
		Option4.Text = Module1.gl<string>(40229108u);
		Option4.UseVisualStyleBackColor = true;
		//
		// Option16
		//
		Option16.AutoSize = true;
		Option16.Cursor = Cursors.Hand;
		Option16.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option16.ForeColor = Color.DimGray;
		Option16.Location = new Point(228, 79);
		Option16.Name = Module1.gk<string>(2490500554u);
		Option16.Size = new Size(55, 17);
		Option16.TabIndex = 16;
		Option16.Text = Module1.gj<string>(1669474804u);
		Option16.UseVisualStyleBackColor = true;
		//
		// Option6
		//
		Option6.AutoSize = true;
		Option6.Cursor = Cursors.Hand;
		Option6.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option6.ForeColor = Color.DimGray;
		Option6.Location = new Point(84, 28);
		Option6.Name = Module1.gk<string>(1940577921u);
		Option6.Size = new Size(56, 17);
		Option6.TabIndex = 6;
		Option6.Text = Module1.gn<string>(3673383950u);
		Option6.UseVisualStyleBackColor = true;
		//
		// Option20
		//
		Option20.AutoSize = true;
		Option20.Cursor = Cursors.Hand;
		Option20.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option20.ForeColor = Color.DimGray;
		Option20.Location = new Point(228, 96);
		Option20.Name = Module1.gn<string>(1548264642u);
		Option20.Size = new Size(58, 17);
		Option20.TabIndex = 20;
		Option20.Text = Module1.gn<string>(3204365597u);
		Option20.UseVisualStyleBackColor = true;
		//
		// Option9
		//
		Option9.AutoSize = true;
		Option9.Cursor = Cursors.Hand;
		Option9.Font = new Font(Module1.gm<string>(2397270549u), 8.25f);
		Option9.ForeColor = Color.DimGray;
		Option9.Location = new Point(156, 28);
		Option9.Name = Module1.gn<string>(2593476153u);
		Option9.Size = new Size(56, 17);
		Option9.TabIndex = 9;
		Option9.Text = Module1.gn<string>(1659225596u);
		Option9.UseVisualStyleBackColor = true;
		//
		// Option14
		//
		Option14.AutoSize = true;
		Option14.Cursor = Cursors.Hand;
		Option14.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option14.ForeColor = Color.DimGray;
		Option14.Location = new Point(84, 79);
		Option14.Name = Module1.gj<string>(158746586u);
		Option14.Size = new Size(63, 17);
		Option14.TabIndex = 14;
		Option14.Text = Module1.gj<string>(3819249808u);
		Option14.UseVisualStyleBackColor = true;
		//
		// Option10
		//
		Option10.AutoSize = true;
		Option10.Cursor = Cursors.Hand;
		Option10.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option10.ForeColor = Color.DimGray;
		Option10.Location = new Point(156, 45);
		Option10.Name = Module1.gl<string>(1872702884u);
		Option10.Size = new Size(56, 17);
		Option10.TabIndex = 10;
		Option10.Text = Module1.gj<string>(2567505745u);
		Option10.UseVisualStyleBackColor = true;
		//
		// Option13
		//
		Option13.AutoSize = true;
		Option13.Cursor = Cursors.Hand;
		Option13.Font = new Font(Module1.gj<string>(782839716u), 8.25f);
		Option13.ForeColor = Color.DimGray;
		Option13.Location = new Point(84, 62);
		Option13.Name = Module1.gn<string>(486477088u);
		Option13.Size = new Size(51, 17);
		Option13.TabIndex = 13;
		Option13.Text = Module1.gk<string>(568021642u);
		Option13.UseVisualStyleBackColor = true;
		//
		// Option17
		//
		Option17.AutoSize = true;
		Option17.Cursor = Cursors.Hand;
		Option17.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option17.ForeColor = Color.DimGray;
		Option17.Location = new Point(228, 28);
		Option17.Name = Module1.gl<string>(945234647u);
		Option17.Size = new Size(58, 17);
		Option17.TabIndex = 17;
		Option17.Text = Module1.gm<string>(939850753u);
		Option17.UseVisualStyleBackColor = true;
		//
		// Option19
		//
		Option19.AutoSize = true;
		Option19.Cursor = Cursors.Hand;
		Option19.Font = new Font(Module1.gn<string>(1026945311u), 8.25f);
		Option19.ForeColor = Color.DimGray;
		Option19.Location = new Point(228, 62);
		Option19.Name = Module1.gn<string>(3374389325u);
		Option19.Size = new Size(53, 17);
		Option19.TabIndex = 19;
		Option19.Text = Module1.gk<string>(236933871u);
		Option19.UseVisualStyleBackColor = true;
		//
		// Option18
		//
		Option18.AutoSize = true;
		Option18.Cursor = Cursors.Hand;
		Option18.Font = new Font(Module1.gl<string>(2340239829u), 8.25f);
		Option18.ForeColor = Color.DimGray;
		Option18.Location = new Point(228, 45);
		Option18.Name = Module1.gn<string>(688844853u);
		Option18.Size = new Size(50, 17);
		Option18.TabIndex = 18;
		Option18.Text = Module1.gl<string>(2734672419u);
		Option18.UseVisualStyleBackColor = true;
		//
		// doneLink
		//
		doneLink.ActiveLinkColor = Color.FromArgb(20, 20, 200);
		doneLink.Cursor = Cursors.Hand;
		doneLink.Font = new Font(Module1.gk<string>(3056602456u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
		doneLink.ForeColor = Color.DimGray;
		doneLink.LinkBehavior = LinkBehavior.NeverUnderline;
		doneLink.LinkColor = Color.FromArgb(14, 121, 196);
		doneLink.Location = new Point(364, 134);
		doneLink.MinimumSize = new Size(0, 22);
		doneLink.Name = Module1.gj<string>(3385278299u);
		doneLink.Size = new Size(82, 32);
		doneLink.TabIndex = 141;
		doneLink.TabStop = true;
		doneLink.Text = Module1.gl<string>(1454295799u);
		doneLink.TextAlign = ContentAlignment.MiddleCenter;
		doneLink.MouseClick += new MouseEventHandler(DoneLink_MouseClick);
		//
		// OptionsDialog
		//
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		ClientSize = new Size(477, 180);
		this.Controls.Add(doneLink);
		this.Controls.Add(optionsPanel);
		this.DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.FixedSingle;
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		this.Name = Module1.gk<string>(147364786u);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Shown += new EventHandler(OptionsDialog_Shown);
		this.KeyDown += new KeyEventHandler(OptionsDialog_KeyDown);
		optionsPanel.ResumeLayout(false);
		optionsPanel.PerformLayout();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Runs on each showing, so the notice reflects ConfigInitializer.hxk at that moment rather
	/// than at construction.
	/// </summary>
	private void OptionsDialog_Shown(object sender, EventArgs e)
	{
		SetText(MessageLink, ConfigInitializer.hxk);
		FocusControl(instance);
	}

	/// <summary>
	/// KeyPreview lets the form see keys before the focused checkbox; suppressing the press keeps
	/// the key from also toggling or reaching that control.
	/// </summary>
	private void OptionsDialog_KeyDown(object sender, KeyEventArgs e)
	{
		if(GetKeyCode(e) == Keys.Escape)
		{
			SetSuppressKeyPress(e, true);
			SetDialogResult(instance, DialogResult.OK);
		}
		if(GetKeyCode(e) == Keys.X && IsAltPressed(e))
		{
			SetSuppressKeyPress(e, true);
			// Alt+X hides the form before the result is set, the same order the done link uses.
			HideControl(instance);
			SetDialogResult(instance, DialogResult.OK);
		}
		if((IsControlPressed(e) || IsAltPressed(e)) && GetKeyCode(e) == Keys.S)
		{
			SetSuppressKeyPress(e, true);
			SetDialogResult(instance, DialogResult.OK);
		}
	}

	private void OptionsPanel_Paint(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetGraphics(e);
		Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
		// DrawRectangle spans width+1 by height+1 pixels, so subtracting 1 keeps the border inside
		// the panel: 437x139 draws from 0,0 to 436,138.
		int width = GetWidth((Panel)sender) - 1;
		int height = GetHeight((Panel)sender) - 1;
		DrawRectangle(graphics, pen, 0, 0, width, height);
		DisposePen(pen);
	}

	private void DoneLink_MouseClick(object sender, MouseEventArgs e)
	{
		HideControl(instance);
		SetDialogResult(instance, DialogResult.OK);
	}
}
