using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

public partial class DesignerForm : System.Windows.Forms.Form
{
    private void BuildLayout()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerForm));
        this.components = CreateContainer();
        this.mainPanel = CreatePanel();
        this.Picture15 = CreatePictureBox();
        this.Choice15 = CreateRadioButton();
        this.Choice14 = CreateRadioButton();
        this.Picture03 = CreatePictureBox();
        this.Picture29 = CreatePictureBox();
        this.Choice29 = CreateRadioButton();
        this.Picture30 = CreatePictureBox();
        this.Choice30 = CreateRadioButton();
        this.Picture01 = CreatePictureBox();
        this.Picture27 = CreatePictureBox();
        this.Picture04 = CreatePictureBox();
        this.Radio31 = CreateRadioButton();
        this.Radio32 = CreateRadioButton();
        this.Choice13 = CreateRadioButton();
        this.Choice12 = CreateRadioButton();
        this.Picture06 = CreatePictureBox();
        this.Picture14 = CreatePictureBox();
        this.Picture13 = CreatePictureBox();
        this.Picture12 = CreatePictureBox();
        this.Picture17 = CreatePictureBox();
        this.Choice18 = CreateRadioButton();
        this.Choice1 = CreateRadioButton();
        this.Choice2 = CreateRadioButton();
        this.Choice5 = CreateRadioButton();
        this.Choice6 = CreateRadioButton();
        this.Choice7 = CreateRadioButton();
        this.Choice8 = CreateRadioButton();
        this.Choice9 = CreateRadioButton();
        this.Choice10 = CreateRadioButton();
        this.Choice11 = CreateRadioButton();
        this.Choice19 = CreateRadioButton();
        this.Picture20 = CreatePictureBox();
        this.Choice20 = CreateRadioButton();
        this.Picture02 = CreatePictureBox();
        this.Picture10 = CreatePictureBox();
        this.Picture11 = CreatePictureBox();
        this.Picture19 = CreatePictureBox();
        this.Choice4 = CreateRadioButton();
        this.Choice3 = CreateRadioButton();
        this.Picture16 = CreatePictureBox();
        this.Choice16 = CreateRadioButton();
        this.Picture05 = CreatePictureBox();
        this.Picture07 = CreatePictureBox();
        this.Picture08 = CreatePictureBox();
        this.Picture09 = CreatePictureBox();
        this.Picture18 = CreatePictureBox();
        this.Choice17 = CreateRadioButton();
        this.Picture24 = CreatePictureBox();
        this.Choice27 = CreateRadioButton();
        this.Picture25 = CreatePictureBox();
        this.Choice26 = CreateRadioButton();
        this.Picture26 = CreatePictureBox();
        this.Choice25 = CreateRadioButton();
        this.Picture23 = CreatePictureBox();
        this.Choice24 = CreateRadioButton();
        this.Picture22 = CreatePictureBox();
        this.Choice23 = CreateRadioButton();
        this.Picture21 = CreatePictureBox();
        this.Choice22 = CreateRadioButton();
        this.Choice21 = CreateRadioButton();
        this.Picture28 = CreatePictureBox();
        this.Choice28 = CreateRadioButton();
        this.Picture31 = CreatePictureBox();
        this.SolidCellImage = CreatePictureBox();
        this.MarkedCellImage = CreatePictureBox();
        this.BlankCellImage = CreatePictureBox();
        this.Picture35 = CreatePictureBox();
        this.Picture36 = CreatePictureBox();
        this.Link01 = CreateLinkLabel();
        this.Link02 = CreateLinkLabel();
        this.Link03 = CreateLinkLabel();
        this.Picture37 = CreatePictureBox();
        this.Link04 = CreateLinkLabel();
        this.Link05 = CreateLinkLabel();
        this.Picture38 = CreatePictureBox();
        this.CellImages = new System.Windows.Forms.ImageList(this.components);
        this.Picture39 = CreatePictureBox();
        this.Picture40 = CreatePictureBox();
        this.Picture41 = CreatePictureBox();
        this.Picture42 = CreatePictureBox();
        this.Link06 = CreateLinkLabel();
        this.sidePanel = CreatePanel();
        this.Link07 = CreateLinkLabel();
        this.Link08 = CreateLinkLabel();
        this.Link09 = CreateLinkLabel();
        this.Link11 = CreateLinkLabel();
        this.Link10 = CreateLinkLabel();
        this.Link12 = CreateLinkLabel();
        this.Radio33 = CreateRadioButton();
        this.Radio34 = CreateRadioButton();
        this.bottomPanel = CreatePanel();
        this.Radio35 = CreateRadioButton();
        this.Link13 = CreateLinkLabel();
        this.Picture43 = CreatePictureBox();
        this.Picture45 = CreatePictureBox();
        this.Picture44 = CreatePictureBox();
        this.selector = new HoverLinkLabel();
        this.secondSelector = new HoverLinkLabel();
        this.firstSelector = new HoverLinkLabel();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Picture15)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture03)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture29)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture30)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture01)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture27)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture04)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture06)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture14)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture13)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture12)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture17)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture20)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture02)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture11)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture19)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture16)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture05)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture07)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture08)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture09)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture18)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture24)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture25)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture26)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture23)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture22)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture21)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture28)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture31)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SolidCellImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MarkedCellImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BlankCellImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture35)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture36)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture37)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture38)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture39)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture40)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture41)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture42)).BeginInit();
        this.sidePanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Picture43)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture45)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture44)).BeginInit();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.Picture30);
        this.mainPanel.Controls.Add(this.Choice30);
        this.mainPanel.Controls.Add(this.Picture29);
        this.mainPanel.Controls.Add(this.Choice29);
        this.mainPanel.Controls.Add(this.Choice28);
        this.mainPanel.Controls.Add(this.Picture28);
        this.mainPanel.Controls.Add(this.Choice27);
        this.mainPanel.Controls.Add(this.Picture24);
        this.mainPanel.Controls.Add(this.Choice26);
        this.mainPanel.Controls.Add(this.Picture25);
        this.mainPanel.Controls.Add(this.Choice25);
        this.mainPanel.Controls.Add(this.Picture26);
        this.mainPanel.Controls.Add(this.Choice21);
        this.mainPanel.Controls.Add(this.Picture27);
        this.mainPanel.Controls.Add(this.Picture22);
        this.mainPanel.Controls.Add(this.Choice23);
        this.mainPanel.Controls.Add(this.Picture21);
        this.mainPanel.Controls.Add(this.Choice22);
        this.mainPanel.Controls.Add(this.Picture23);
        this.mainPanel.Controls.Add(this.Choice24);
        this.mainPanel.Controls.Add(this.Picture20);
        this.mainPanel.Controls.Add(this.Choice20);
        this.mainPanel.Controls.Add(this.Picture19);
        this.mainPanel.Controls.Add(this.Choice19);
        this.mainPanel.Controls.Add(this.Picture17);
        this.mainPanel.Controls.Add(this.Choice18);
        this.mainPanel.Controls.Add(this.Picture18);
        this.mainPanel.Controls.Add(this.Choice17);
        this.mainPanel.Controls.Add(this.Picture16);
        this.mainPanel.Controls.Add(this.Choice16);
        this.mainPanel.Controls.Add(this.Picture13);
        this.mainPanel.Controls.Add(this.Picture12);
        this.mainPanel.Controls.Add(this.Picture14);
        this.mainPanel.Controls.Add(this.Picture15);
        this.mainPanel.Controls.Add(this.Choice15);
        this.mainPanel.Controls.Add(this.Choice14);
        this.mainPanel.Controls.Add(this.Choice13);
        this.mainPanel.Controls.Add(this.Choice12);
        this.mainPanel.Controls.Add(this.Picture06);
        this.mainPanel.Controls.Add(this.Picture07);
        this.mainPanel.Controls.Add(this.Picture08);
        this.mainPanel.Controls.Add(this.Picture09);
        this.mainPanel.Controls.Add(this.Picture10);
        this.mainPanel.Controls.Add(this.Picture11);
        this.mainPanel.Controls.Add(this.Picture04);
        this.mainPanel.Controls.Add(this.Picture05);
        this.mainPanel.Controls.Add(this.Choice1);
        this.mainPanel.Controls.Add(this.Picture03);
        this.mainPanel.Controls.Add(this.Picture01);
        this.mainPanel.Controls.Add(this.Picture02);
        this.mainPanel.Controls.Add(this.Choice6);
        this.mainPanel.Controls.Add(this.Choice5);
        this.mainPanel.Controls.Add(this.Choice8);
        this.mainPanel.Controls.Add(this.Choice7);
        this.mainPanel.Controls.Add(this.Choice9);
        this.mainPanel.Controls.Add(this.Choice10);
        this.mainPanel.Controls.Add(this.Choice11);
        this.mainPanel.Controls.Add(this.Choice4);
        this.mainPanel.Controls.Add(this.Choice3);
        this.mainPanel.Controls.Add(this.Choice2);
        this.mainPanel.Location = new System.Drawing.Point(192, 29);
        this.mainPanel.Name = "panelCustomLayoutControl";
        this.mainPanel.Size = new System.Drawing.Size(790, 597);
        this.mainPanel.TabIndex = 4;
        this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawGrid);
        // 
        // Picture15
        // 
        this.Picture15.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture15.Image = ((System.Drawing.Image)(resources.GetObject("hbq.Image")));
        this.Picture15.Location = new System.Drawing.Point(36, 21);
        this.Picture15.Name = "Picture15";
        this.Picture15.Size = new System.Drawing.Size(39, 63);
        this.Picture15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture15.TabIndex = 26;
        this.Picture15.TabStop = false;
        this.Picture15.Tag = "Big";
        this.Picture15.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice12Enter);
        // 
        // Choice15
        // 
        this.Choice15.AutoSize = true;
        this.Choice15.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice15.Location = new System.Drawing.Point(637, 283);
        this.Choice15.Name = "Choice15";
        this.Choice15.Size = new System.Drawing.Size(14, 13);
        this.Choice15.TabIndex = 25;
        this.Choice15.TabStop = true;
        this.Choice15.Tag = "click show";
        this.Choice15.UseVisualStyleBackColor = true;
        this.Choice15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice14
        // 
        this.Choice14.AutoSize = true;
        this.Choice14.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice14.Location = new System.Drawing.Point(303, 44);
        this.Choice14.Name = "Choice14";
        this.Choice14.Size = new System.Drawing.Size(14, 13);
        this.Choice14.TabIndex = 24;
        this.Choice14.TabStop = true;
        this.Choice14.Tag = "click show";
        this.Choice14.UseVisualStyleBackColor = true;
        this.Choice14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture03
        // 
        this.Picture03.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture03.Image = ((System.Drawing.Image)(resources.GetObject("hba.Image")));
        this.Picture03.Location = new System.Drawing.Point(657, 473);
        this.Picture03.Name = "Picture03";
        this.Picture03.Size = new System.Drawing.Size(119, 95);
        this.Picture03.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture03.TabIndex = 10;
        this.Picture03.TabStop = false;
        this.Picture03.Tag = "ShowGD";
        this.Picture03.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice11Enter);
        // 
        // Picture29
        // 
        this.Picture29.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture29.Image = ((System.Drawing.Image)(resources.GetObject("hcr.Image")));
        this.Picture29.Location = new System.Drawing.Point(36, 490);
        this.Picture29.Name = "Picture29";
        this.Picture29.Size = new System.Drawing.Size(79, 63);
        this.Picture29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture29.TabIndex = 57;
        this.Picture29.TabStop = false;
        this.Picture29.Tag = "qf";
        this.Picture29.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice29Enter);
        // 
        // Choice29
        // 
        this.Choice29.AutoSize = true;
        this.Choice29.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice29.Location = new System.Drawing.Point(16, 514);
        this.Choice29.Name = "Choice29";
        this.Choice29.Size = new System.Drawing.Size(14, 13);
        this.Choice29.TabIndex = 56;
        this.Choice29.TabStop = true;
        this.Choice29.Tag = "qf";
        this.Choice29.UseVisualStyleBackColor = true;
        this.Choice29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture30
        // 
        this.Picture30.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture30.Image = ((System.Drawing.Image)(resources.GetObject("hct.Image")));
        this.Picture30.Location = new System.Drawing.Point(393, 481);
        this.Picture30.Name = "Picture30";
        this.Picture30.Size = new System.Drawing.Size(119, 79);
        this.Picture30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture30.TabIndex = 59;
        this.Picture30.TabStop = false;
        this.Picture30.Tag = "ov";
        this.Picture30.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice30Enter);
        // 
        // Choice30
        // 
        this.Choice30.AutoSize = true;
        this.Choice30.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice30.Location = new System.Drawing.Point(373, 514);
        this.Choice30.Name = "Choice30";
        this.Choice30.Size = new System.Drawing.Size(14, 13);
        this.Choice30.TabIndex = 58;
        this.Choice30.TabStop = true;
        this.Choice30.Tag = "ov";
        this.Choice30.UseVisualStyleBackColor = true;
        this.Choice30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture01
        // 
        this.Picture01.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture01.Image = ((System.Drawing.Image)(resources.GetObject("hay.Image")));
        this.Picture01.Location = new System.Drawing.Point(158, 143);
        this.Picture01.Name = "Picture01";
        this.Picture01.Size = new System.Drawing.Size(79, 47);
        this.Picture01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture01.TabIndex = 1;
        this.Picture01.TabStop = false;
        this.Picture01.Tag = "reload_rotate";
        this.Picture01.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice2Enter);
        // 
        // Picture27
        // 
        this.Picture27.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture27.Image = ((System.Drawing.Image)(resources.GetObject("hco.Image")));
        this.Picture27.Location = new System.Drawing.Point(502, 244);
        this.Picture27.Name = "Picture27";
        this.Picture27.Size = new System.Drawing.Size(119, 79);
        this.Picture27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture27.TabIndex = 40;
        this.Picture27.TabStop = false;
        this.Picture27.Tag = "grayscale";
        this.Picture27.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice21Enter);
        // 
        // Picture04
        // 
        this.Picture04.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture04.Image = ((System.Drawing.Image)(resources.GetObject("hbb.Image")));
        this.Picture04.Location = new System.Drawing.Point(669, 136);
        this.Picture04.Name = "Picture04";
        this.Picture04.Size = new System.Drawing.Size(100, 95);
        this.Picture04.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture04.TabIndex = 9;
        this.Picture04.TabStop = false;
        this.Picture04.Tag = "highlight_images";
        this.Picture04.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice10Enter);
        // 
        // Radio31
        // 
        this.Radio31.AutoSize = true;
        this.Radio31.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Radio31.Name = "Radio31";
        this.Radio31.Size = new System.Drawing.Size(14, 13);
        this.Radio31.TabIndex = 23;
        this.Radio31.TabStop = true;
        this.Radio31.Tag = "";
        this.Radio31.Checked = true;
        this.Radio31.Location = new System.Drawing.Point(38, 164);
        this.Radio31.UseVisualStyleBackColor = true;
        // 
        // Radio32
        // 
        this.Radio32.AutoSize = true;
        this.Radio32.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Radio32.Location = new System.Drawing.Point(98, 164);
        this.Radio32.Name = "Radio32";
        this.Radio32.Size = new System.Drawing.Size(14, 13);
        this.Radio32.TabIndex = 24;
        this.Radio32.Tag = "";
        this.Radio32.UseVisualStyleBackColor = true;
        // 
        // Choice13
        // 
        this.Choice13.AutoSize = true;
        this.Choice13.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice13.Location = new System.Drawing.Point(98, 43);
        this.Choice13.Name = "Choice13";
        this.Choice13.Size = new System.Drawing.Size(14, 13);
        this.Choice13.TabIndex = 23;
        this.Choice13.TabStop = true;
        this.Choice13.Tag = "time line";
        this.Choice13.UseVisualStyleBackColor = true;
        this.Choice13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice12
        // 
        this.Choice12.AutoSize = true;
        this.Choice12.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice12.Name = "Choice12";
        this.Choice12.Size = new System.Drawing.Size(14, 13);
        this.Choice12.TabIndex = 22;
        this.Choice12.TabStop = true;
        this.Choice12.Tag = "ShowGD";
        this.Choice12.Location = new System.Drawing.Point(16, 44);
        this.Choice12.UseVisualStyleBackColor = true;
        this.Choice12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture06
        // 
        this.Picture06.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture06.Image = ((System.Drawing.Image)(resources.GetObject("hbd.Image")));
        this.Picture06.Location = new System.Drawing.Point(36, 244);
        this.Picture06.Name = "Picture06";
        this.Picture06.Size = new System.Drawing.Size(119, 63);
        this.Picture06.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture06.TabIndex = 7;
        this.Picture06.TabStop = false;
        this.Picture06.Tag = "StartOfTheVideoFW";
        this.Picture06.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture06.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice8Enter);
        // 
        // Picture14
        // 
        this.Picture14.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture14.Image = ((System.Drawing.Image)(resources.GetObject("hbp.Image")));
        this.Picture14.Location = new System.Drawing.Point(118, 21);
        this.Picture14.Name = "Picture14";
        this.Picture14.Size = new System.Drawing.Size(39, 79);
        this.Picture14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture14.TabIndex = 27;
        this.Picture14.TabStop = false;
        this.Picture14.Tag = "Custom";
        this.Picture14.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice13Enter);
        // 
        // Picture13
        // 
        this.Picture13.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture13.Image = ((System.Drawing.Image)(resources.GetObject("hbo.Image")));
        this.Picture13.Location = new System.Drawing.Point(323, 21);
        this.Picture13.Name = "Picture13";
        this.Picture13.Size = new System.Drawing.Size(79, 79);
        this.Picture13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture13.TabIndex = 28;
        this.Picture13.TabStop = false;
        this.Picture13.Tag = "Picture13";
        this.Picture13.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice14Enter);
        // 
        // Picture12
        // 
        this.Picture12.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture12.Image = ((System.Drawing.Image)(resources.GetObject("hbn.Image")));
        this.Picture12.Location = new System.Drawing.Point(657, 243);
        this.Picture12.Name = "Picture12";
        this.Picture12.Size = new System.Drawing.Size(119, 95);
        this.Picture12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture12.TabIndex = 29;
        this.Picture12.TabStop = false;
        this.Picture12.Tag = "Picture12";
        this.Picture12.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice15Enter);
        // 
        // Picture17
        // 
        this.Picture17.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture17.Image = ((System.Drawing.Image)(resources.GetObject("hbt.Image")));
        this.Picture17.Location = new System.Drawing.Point(346, 244);
        this.Picture17.Name = "Picture17";
        this.Picture17.Size = new System.Drawing.Size(119, 95);
        this.Picture17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture17.TabIndex = 35;
        this.Picture17.TabStop = false;
        this.Picture17.Tag = "TileFF";
        this.Picture17.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice18Enter);
        // 
        // Choice18
        // 
        this.Choice18.AutoSize = true;
        this.Choice18.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice18.Location = new System.Drawing.Point(326, 284);
        this.Choice18.Name = "Choice18";
        this.Choice18.Size = new System.Drawing.Size(14, 13);
        this.Choice18.TabIndex = 34;
        this.Choice18.TabStop = true;
        this.Choice18.Tag = "TileFF";
        this.Choice18.UseVisualStyleBackColor = true;
        this.Choice18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice1
        // 
        this.Choice1.AutoSize = true;
        this.Choice1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice1.Location = new System.Drawing.Point(16, 151);
        this.Choice1.Name = "Choice1";
        this.Choice1.Size = new System.Drawing.Size(14, 13);
        this.Choice1.TabIndex = 11;
        this.Choice1.TabStop = true;
        this.Choice1.Tag = "r10";
        this.Choice1.UseVisualStyleBackColor = true;
        this.Choice1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice2
        // 
        this.Choice2.AutoSize = true;
        this.Choice2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice2.Location = new System.Drawing.Point(138, 157);
        this.Choice2.Name = "Choice2";
        this.Choice2.Size = new System.Drawing.Size(14, 13);
        this.Choice2.TabIndex = 12;
        this.Choice2.TabStop = true;
        this.Choice2.Tag = "Choice2";
        this.Choice2.UseVisualStyleBackColor = true;
        this.Choice2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice5
        // 
        this.Choice5.AutoSize = true;
        this.Choice5.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice5.Location = new System.Drawing.Point(182, 44);
        this.Choice5.Name = "Choice5";
        this.Choice5.Size = new System.Drawing.Size(14, 13);
        this.Choice5.TabIndex = 15;
        this.Choice5.TabStop = true;
        this.Choice5.Tag = "Choice5";
        this.Choice5.UseVisualStyleBackColor = true;
        this.Choice5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice6
        // 
        this.Choice6.AutoSize = true;
        this.Choice6.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice6.Location = new System.Drawing.Point(505, 166);
        this.Choice6.Name = "Choice6";
        this.Choice6.Size = new System.Drawing.Size(14, 13);
        this.Choice6.TabIndex = 16;
        this.Choice6.TabStop = true;
        this.Choice6.Tag = "Choice6";
        this.Choice6.UseVisualStyleBackColor = true;
        this.Choice6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice7
        // 
        this.Choice7.AutoSize = true;
        this.Choice7.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice7.Location = new System.Drawing.Point(525, 514);
        this.Choice7.Name = "Choice7";
        this.Choice7.Size = new System.Drawing.Size(14, 13);
        this.Choice7.TabIndex = 17;
        this.Choice7.TabStop = true;
        this.Choice7.Tag = "Picture07";
        this.Choice7.UseVisualStyleBackColor = true;
        this.Choice7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice8
        // 
        this.Choice8.AutoSize = true;
        this.Choice8.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice8.Location = new System.Drawing.Point(16, 267);
        this.Choice8.Name = "Choice8";
        this.Choice8.Size = new System.Drawing.Size(14, 13);
        this.Choice8.TabIndex = 18;
        this.Choice8.TabStop = true;
        this.Choice8.Tag = "Choice8";
        this.Choice8.UseVisualStyleBackColor = true;
        this.Choice8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice9
        // 
        this.Choice9.AutoSize = true;
        this.Choice9.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice9.Location = new System.Drawing.Point(172, 284);
        this.Choice9.Name = "Choice9";
        this.Choice9.Size = new System.Drawing.Size(14, 13);
        this.Choice9.TabIndex = 19;
        this.Choice9.TabStop = true;
        this.Choice9.Tag = "Choice9";
        this.Choice9.UseVisualStyleBackColor = true;
        this.Choice9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice10
        // 
        this.Choice10.AutoSize = true;
        this.Choice10.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice10.Location = new System.Drawing.Point(649, 176);
        this.Choice10.Name = "Choice10";
        this.Choice10.Size = new System.Drawing.Size(14, 13);
        this.Choice10.TabIndex = 20;
        this.Choice10.TabStop = true;
        this.Choice10.Tag = "highlight_images";
        this.Choice10.UseVisualStyleBackColor = true;
        this.Choice10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice11
        // 
        this.Choice11.AutoSize = true;
        this.Choice11.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice11.Location = new System.Drawing.Point(637, 514);
        this.Choice11.Name = "Choice11";
        this.Choice11.Size = new System.Drawing.Size(14, 13);
        this.Choice11.TabIndex = 21;
        this.Choice11.TabStop = true;
        this.Choice11.Tag = "CWMM";
        this.Choice11.UseVisualStyleBackColor = true;
        this.Choice11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice19
        // 
        this.Choice19.AutoSize = true;
        this.Choice19.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice19.Location = new System.Drawing.Point(662, 61);
        this.Choice19.Name = "Choice19";
        this.Choice19.Size = new System.Drawing.Size(14, 13);
        this.Choice19.TabIndex = 36;
        this.Choice19.TabStop = true;
        this.Choice19.Tag = "exact_search";
        this.Choice19.UseVisualStyleBackColor = true;
        this.Choice19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture20
        // 
        this.Picture20.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture20.Image = ((System.Drawing.Image)(resources.GetObject("hbz.Image")));
        this.Picture20.Location = new System.Drawing.Point(153, 490);
        this.Picture20.Name = "Picture20";
        this.Picture20.Size = new System.Drawing.Size(79, 63);
        this.Picture20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture20.TabIndex = 39;
        this.Picture20.TabStop = false;
        this.Picture20.Tag = "Picture20";
        this.Picture20.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice20Enter);
        // 
        // Choice20
        // 
        this.Choice20.AutoSize = true;
        this.Choice20.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice20.Location = new System.Drawing.Point(133, 514);
        this.Choice20.Name = "Choice20";
        this.Choice20.Size = new System.Drawing.Size(14, 13);
        this.Choice20.TabIndex = 38;
        this.Choice20.TabStop = true;
        this.Choice20.Tag = "Choice20";
        this.Choice20.UseVisualStyleBackColor = true;
        this.Choice20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture02
        // 
        this.Picture02.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture02.Image = ((System.Drawing.Image)(resources.GetObject("haz.Image")));
        this.Picture02.Location = new System.Drawing.Point(36, 143);
        this.Picture02.Name = "Picture02";
        this.Picture02.Size = new System.Drawing.Size(79, 31);
        this.Picture02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture02.TabIndex = 0;
        this.Picture02.TabStop = false;
        this.Picture02.Tag = "fast_search";
        this.Picture02.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice1Enter);
        // 
        // Picture10
        // 
        this.Picture10.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture10.Image = ((System.Drawing.Image)(resources.GetObject("hbh.Image")));
        this.Picture10.Location = new System.Drawing.Point(403, 143);
        this.Picture10.Name = "Picture10";
        this.Picture10.Size = new System.Drawing.Size(80, 63);
        this.Picture10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture10.TabIndex = 3;
        this.Picture10.TabStop = false;
        this.Picture10.Tag = "convert_subs";
        this.Picture10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice4Enter);
        // 
        // Picture11
        // 
        this.Picture11.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture11.Image = ((System.Drawing.Image)(resources.GetObject("hbi.Image")));
        this.Picture11.Location = new System.Drawing.Point(280, 143);
        this.Picture11.Name = "Picture11";
        this.Picture11.Size = new System.Drawing.Size(79, 63);
        this.Picture11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture11.TabIndex = 2;
        this.Picture11.TabStop = false;
        this.Picture11.Tag = "mode2";
        this.Picture11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice3Enter);
        // 
        // Picture19
        // 
        this.Picture19.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture19.Image = ((System.Drawing.Image)(resources.GetObject("hbx.Image")));
        this.Picture19.Location = new System.Drawing.Point(682, 13);
        this.Picture19.Name = "Picture19";
        this.Picture19.Size = new System.Drawing.Size(79, 111);
        this.Picture19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture19.TabIndex = 37;
        this.Picture19.TabStop = false;
        this.Picture19.Tag = "MDINC";
        this.Picture19.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice19Enter);
        // 
        // Choice4
        // 
        this.Choice4.AutoSize = true;
        this.Choice4.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice4.Location = new System.Drawing.Point(383, 166);
        this.Choice4.Name = "Choice4";
        this.Choice4.Size = new System.Drawing.Size(14, 13);
        this.Choice4.TabIndex = 14;
        this.Choice4.TabStop = true;
        this.Choice4.Tag = "cspp_coll";
        this.Choice4.UseVisualStyleBackColor = true;
        this.Choice4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice3
        // 
        this.Choice3.AutoSize = true;
        this.Choice3.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice3.Location = new System.Drawing.Point(260, 166);
        this.Choice3.Name = "Choice3";
        this.Choice3.Size = new System.Drawing.Size(14, 13);
        this.Choice3.TabIndex = 13;
        this.Choice3.TabStop = true;
        this.Choice3.Tag = "cspp_panels";
        this.Choice3.UseVisualStyleBackColor = true;
        this.Choice3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture16
        // 
        this.Picture16.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture16.Image = ((System.Drawing.Image)(resources.GetObject("hbr.Image")));
        this.Picture16.Location = new System.Drawing.Point(442, 21);
        this.Picture16.Name = "Picture16";
        this.Picture16.Size = new System.Drawing.Size(79, 95);
        this.Picture16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture16.TabIndex = 31;
        this.Picture16.TabStop = false;
        this.Picture16.Tag = "TSeekL";
        this.Picture16.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice16Enter);
        // 
        // Choice16
        // 
        this.Choice16.AutoSize = true;
        this.Choice16.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice16.Location = new System.Drawing.Point(422, 44);
        this.Choice16.Name = "Choice16";
        this.Choice16.Size = new System.Drawing.Size(14, 13);
        this.Choice16.TabIndex = 30;
        this.Choice16.TabStop = true;
        this.Choice16.Tag = "TSeekL";
        this.Choice16.UseVisualStyleBackColor = true;
        this.Choice16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture05
        // 
        this.Picture05.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture05.Image = ((System.Drawing.Image)(resources.GetObject("hbc.Image")));
        this.Picture05.Location = new System.Drawing.Point(192, 244);
        this.Picture05.Name = "Picture05";
        this.Picture05.Size = new System.Drawing.Size(119, 79);
        this.Picture05.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture05.TabIndex = 8;
        this.Picture05.TabStop = false;
        this.Picture05.Tag = "ThumbAmount";
        this.Picture05.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice9Enter);
        // 
        // Picture07
        // 
        this.Picture07.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture07.Image = ((System.Drawing.Image)(resources.GetObject("hbe.Image")));
        this.Picture07.Location = new System.Drawing.Point(545, 489);
        this.Picture07.Name = "Picture07";
        this.Picture07.Size = new System.Drawing.Size(79, 63);
        this.Picture07.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture07.TabIndex = 6;
        this.Picture07.TabStop = false;
        this.Picture07.Tag = "Picture07";
        this.Picture07.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture07.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice7Enter);
        // 
        // Picture08
        // 
        this.Picture08.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture08.Image = ((System.Drawing.Image)(resources.GetObject("hbf.Image")));
        this.Picture08.Location = new System.Drawing.Point(525, 143);
        this.Picture08.Name = "Picture08";
        this.Picture08.Size = new System.Drawing.Size(100, 63);
        this.Picture08.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture08.TabIndex = 5;
        this.Picture08.TabStop = false;
        this.Picture08.Tag = "IffSevTimes";
        this.Picture08.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice6Enter);
        // 
        // Picture09
        // 
        this.Picture09.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture09.Image = ((System.Drawing.Image)(resources.GetObject("hbg.Image")));
        this.Picture09.Location = new System.Drawing.Point(202, 21);
        this.Picture09.Name = "Picture09";
        this.Picture09.Size = new System.Drawing.Size(79, 63);
        this.Picture09.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture09.TabIndex = 4;
        this.Picture09.TabStop = false;
        this.Picture09.Tag = "AMD";
        this.Picture09.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice5Enter);
        // 
        // Picture18
        // 
        this.Picture18.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture18.Image = ((System.Drawing.Image)(resources.GetObject("hbv.Image")));
        this.Picture18.Location = new System.Drawing.Point(562, 21);
        this.Picture18.Name = "Picture18";
        this.Picture18.Size = new System.Drawing.Size(79, 95);
        this.Picture18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture18.TabIndex = 33;
        this.Picture18.TabStop = false;
        this.Picture18.Tag = "SeekTaken";
        this.Picture18.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice17Enter);
        // 
        // Choice17
        // 
        this.Choice17.AutoSize = true;
        this.Choice17.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice17.Location = new System.Drawing.Point(542, 61);
        this.Choice17.Name = "Choice17";
        this.Choice17.Size = new System.Drawing.Size(14, 13);
        this.Choice17.TabIndex = 32;
        this.Choice17.TabStop = true;
        this.Choice17.Tag = "Choice17";
        this.Choice17.UseVisualStyleBackColor = true;
        this.Choice17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture24
        // 
        this.Picture24.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture24.Image = ((System.Drawing.Image)(resources.GetObject("hci.Image")));
        this.Picture24.Location = new System.Drawing.Point(657, 350);
        this.Picture24.Name = "Picture24";
        this.Picture24.Size = new System.Drawing.Size(119, 111);
        this.Picture24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture24.TabIndex = 52;
        this.Picture24.TabStop = false;
        this.Picture24.Tag = "PutMorePressed";
        this.Picture24.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice27Enter);
        // 
        // Choice27
        // 
        this.Choice27.AutoSize = true;
        this.Choice27.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice27.Location = new System.Drawing.Point(637, 374);
        this.Choice27.Name = "Choice27";
        this.Choice27.Size = new System.Drawing.Size(14, 13);
        this.Choice27.TabIndex = 53;
        this.Choice27.TabStop = true;
        this.Choice27.Tag = "PutMorePressed";
        this.Choice27.UseVisualStyleBackColor = true;
        this.Choice27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture25
        // 
        this.Picture25.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture25.Image = ((System.Drawing.Image)(resources.GetObject("hck.Image")));
        this.Picture25.Location = new System.Drawing.Point(274, 355);
        this.Picture25.Name = "Picture25";
        this.Picture25.Size = new System.Drawing.Size(79, 95);
        this.Picture25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture25.TabIndex = 50;
        this.Picture25.TabStop = false;
        this.Picture25.Tag = "fpsPressed";
        this.Picture25.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice26Enter);
        // 
        // Choice26
        // 
        this.Choice26.AutoSize = true;
        this.Choice26.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice26.Location = new System.Drawing.Point(254, 379);
        this.Choice26.Name = "Choice26";
        this.Choice26.Size = new System.Drawing.Size(14, 13);
        this.Choice26.TabIndex = 51;
        this.Choice26.TabStop = true;
        this.Choice26.Tag = "fpsPressed";
        this.Choice26.UseVisualStyleBackColor = true;
        this.Choice26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture26
        // 
        this.Picture26.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture26.Image = ((System.Drawing.Image)(resources.GetObject("hcm.Image")));
        this.Picture26.Location = new System.Drawing.Point(153, 355);
        this.Picture26.Name = "Picture26";
        this.Picture26.Size = new System.Drawing.Size(79, 79);
        this.Picture26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture26.TabIndex = 48;
        this.Picture26.TabStop = false;
        this.Picture26.Tag = "Picture26";
        this.Picture26.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice25Enter);
        // 
        // Choice25
        // 
        this.Choice25.AutoSize = true;
        this.Choice25.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice25.Location = new System.Drawing.Point(133, 379);
        this.Choice25.Name = "Choice25";
        this.Choice25.Size = new System.Drawing.Size(14, 13);
        this.Choice25.TabIndex = 49;
        this.Choice25.TabStop = true;
        this.Choice25.Tag = "Picture26";
        this.Choice25.UseVisualStyleBackColor = true;
        this.Choice25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture23
        // 
        this.Picture23.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture23.Image = ((System.Drawing.Image)(resources.GetObject("hcf.Image")));
        this.Picture23.Location = new System.Drawing.Point(393, 355);
        this.Picture23.Name = "Picture23";
        this.Picture23.Size = new System.Drawing.Size(119, 95);
        this.Picture23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture23.TabIndex = 47;
        this.Picture23.TabStop = false;
        this.Picture23.Tag = "Picture23";
        this.Picture23.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice24Enter);
        // 
        // Choice24
        // 
        this.Choice24.AutoSize = true;
        this.Choice24.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice24.Location = new System.Drawing.Point(373, 395);
        this.Choice24.Name = "Choice24";
        this.Choice24.Size = new System.Drawing.Size(14, 13);
        this.Choice24.TabIndex = 46;
        this.Choice24.TabStop = true;
        this.Choice24.Tag = "Picture23";
        this.Choice24.UseVisualStyleBackColor = true;
        this.Choice24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture22
        // 
        this.Picture22.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture22.Image = ((System.Drawing.Image)(resources.GetObject("hcd.Image")));
        this.Picture22.Location = new System.Drawing.Point(545, 350);
        this.Picture22.Name = "Picture22";
        this.Picture22.Size = new System.Drawing.Size(79, 111);
        this.Picture22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture22.TabIndex = 45;
        this.Picture22.TabStop = false;
        this.Picture22.Tag = "Picture22";
        this.Picture22.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice23Enter);
        // 
        // Choice23
        // 
        this.Choice23.AutoSize = true;
        this.Choice23.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice23.Location = new System.Drawing.Point(525, 374);
        this.Choice23.Name = "Choice23";
        this.Choice23.Size = new System.Drawing.Size(14, 13);
        this.Choice23.TabIndex = 44;
        this.Choice23.TabStop = true;
        this.Choice23.Tag = "Choice23";
        this.Choice23.UseVisualStyleBackColor = true;
        this.Choice23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture21
        // 
        this.Picture21.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture21.Image = ((System.Drawing.Image)(resources.GetObject("hcb.Image")));
        this.Picture21.Location = new System.Drawing.Point(274, 467);
        this.Picture21.Name = "Picture21";
        this.Picture21.Size = new System.Drawing.Size(79, 95);
        this.Picture21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture21.TabIndex = 43;
        this.Picture21.TabStop = false;
        this.Picture21.Tag = "Picture21";
        this.Picture21.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice22Enter);
        // 
        // Choice22
        // 
        this.Choice22.AutoSize = true;
        this.Choice22.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice22.Location = new System.Drawing.Point(254, 491);
        this.Choice22.Name = "Choice22";
        this.Choice22.Size = new System.Drawing.Size(14, 13);
        this.Choice22.TabIndex = 42;
        this.Choice22.TabStop = true;
        this.Choice22.Tag = "Choice22";
        this.Choice22.UseVisualStyleBackColor = true;
        this.Choice22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Choice21
        // 
        this.Choice21.AutoSize = true;
        this.Choice21.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice21.Location = new System.Drawing.Point(482, 276);
        this.Choice21.Name = "Choice21";
        this.Choice21.Size = new System.Drawing.Size(14, 13);
        this.Choice21.TabIndex = 41;
        this.Choice21.TabStop = true;
        this.Choice21.Tag = "Choice21";
        this.Choice21.UseVisualStyleBackColor = true;
        this.Choice21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture28
        // 
        this.Picture28.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture28.Image = ((System.Drawing.Image)(resources.GetObject("hcq.Image")));
        this.Picture28.Location = new System.Drawing.Point(36, 355);
        this.Picture28.Name = "Picture28";
        this.Picture28.Size = new System.Drawing.Size(79, 47);
        this.Picture28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture28.TabIndex = 54;
        this.Picture28.TabStop = false;
        this.Picture28.Tag = "Picture28";
        this.Picture28.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCloseClick);
        this.Picture28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChoice28Enter);
        // 
        // Choice28
        // 
        this.Choice28.AutoSize = true;
        this.Choice28.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Choice28.Location = new System.Drawing.Point(16, 369);
        this.Choice28.Name = "Choice28";
        this.Choice28.Size = new System.Drawing.Size(14, 13);
        this.Choice28.TabIndex = 55;
        this.Choice28.TabStop = true;
        this.Choice28.Tag = "Choice28";
        this.Choice28.UseVisualStyleBackColor = true;
        this.Choice28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSelectedLevel);
        // 
        // Picture31
        // 
        this.Picture31.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture31.Image = ((System.Drawing.Image)(resources.GetObject("hcx.Image")));
        this.Picture31.Location = new System.Drawing.Point(48, 156);
        this.Picture31.Name = "Picture31";
        this.Picture31.Size = new System.Drawing.Size(37, 29);
        this.Picture31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture31.TabIndex = 27;
        this.Picture31.TabStop = false;
        this.Picture31.Tag = "";
        this.Picture31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSpareChoiceEnter);
        // 
        // SolidCellImage
        // 
        this.SolidCellImage.Cursor = System.Windows.Forms.Cursors.Hand;
        this.SolidCellImage.Image = ((System.Drawing.Image)(resources.GetObject("hcy.Image")));
        this.SolidCellImage.Location = new System.Drawing.Point(59, 216);
        this.SolidCellImage.Name = "SolidCellImage";
        this.SolidCellImage.Size = new System.Drawing.Size(37, 29);
        this.SolidCellImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.SolidCellImage.TabIndex = 28;
        this.SolidCellImage.TabStop = false;
        this.SolidCellImage.Tag = "";
        this.SolidCellImage.Visible = false;
        // 
        // MarkedCellImage
        // 
        this.MarkedCellImage.Cursor = System.Windows.Forms.Cursors.Hand;
        this.MarkedCellImage.Image = ((System.Drawing.Image)(resources.GetObject("hcz.Image")));
        this.MarkedCellImage.Location = new System.Drawing.Point(13, 216);
        this.MarkedCellImage.Name = "MarkedCellImage";
        this.MarkedCellImage.Size = new System.Drawing.Size(17, 13);
        this.MarkedCellImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.MarkedCellImage.TabIndex = 29;
        this.MarkedCellImage.TabStop = false;
        this.MarkedCellImage.Tag = "ShowGD";
        this.MarkedCellImage.Visible = false;
        // 
        // BlankCellImage
        // 
        this.BlankCellImage.Cursor = System.Windows.Forms.Cursors.Hand;
        this.BlankCellImage.Image = ((System.Drawing.Image)(resources.GetObject("hda.Image")));
        this.BlankCellImage.Location = new System.Drawing.Point(36, 216);
        this.BlankCellImage.Name = "BlankCellImage";
        this.BlankCellImage.Size = new System.Drawing.Size(17, 13);
        this.BlankCellImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.BlankCellImage.TabIndex = 30;
        this.BlankCellImage.TabStop = false;
        this.BlankCellImage.Tag = "Big";
        this.BlankCellImage.Visible = false;
        // 
        // Picture35
        // 
        this.Picture35.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture35.Image = ((System.Drawing.Image)(resources.GetObject("hdb.Image")));
        this.Picture35.Location = new System.Drawing.Point(11, 271);
        this.Picture35.Name = "Picture35";
        this.Picture35.Size = new System.Drawing.Size(119, 95);
        this.Picture35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture35.TabIndex = 31;
        this.Picture35.TabStop = false;
        this.Picture35.Tag = "ShowGD";
        this.Picture35.Visible = false;
        // 
        // Picture36
        // 
        this.Picture36.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture36.Image = ((System.Drawing.Image)(resources.GetObject("hdc.Image")));
        this.Picture36.Location = new System.Drawing.Point(15, 149);
        this.Picture36.Name = "Picture36";
        this.Picture36.Size = new System.Drawing.Size(161, 43);
        this.Picture36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture36.TabIndex = 130;
        this.Picture36.TabStop = false;
        this.Picture36.Tag = "CWMM";
        // 
        // Link01
        // 
        this.Link01.Text = "OV";
        this.Link01.BackColor = System.Drawing.Color.White;
        this.Link01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link01.ForeColor = System.Drawing.Color.Gray;
        this.Link01.Name = "Link01";
        this.Link01.Size = new System.Drawing.Size(387, 17);
        this.Link01.TabIndex = 133;
        this.Link01.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.Link01.UseCompatibleTextRendering = true;
        this.Link01.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link01.Location = new System.Drawing.Point(594, 9);
        // 
        // firstSelector
        // 
        this.firstSelector.Text = "degmain";
        this.firstSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.firstSelector.ForeColor = System.Drawing.Color.DimGray;
        this.firstSelector.ActiveLinkColor = System.Drawing.Color.FromArgb(20, 20, 200);
        this.firstSelector.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.firstSelector.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.firstSelector.Name = "hr_command1";
        this.firstSelector.Location = new System.Drawing.Point(101, 420);
        this.firstSelector.Size = new System.Drawing.Size(76, 32);
        this.firstSelector.Cursor = System.Windows.Forms.Cursors.Hand;
        this.firstSelector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClearBoard);
        this.firstSelector.TabIndex = 131;
        this.firstSelector.TabStop = true;
        this.firstSelector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.firstSelector.MinimumSize = new System.Drawing.Size(0, 22);
        // 
        // secondSelector
        // 
        this.secondSelector.Text = "hrvcopy";
        this.secondSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.secondSelector.ForeColor = System.Drawing.Color.DimGray;
        this.secondSelector.ActiveLinkColor = System.Drawing.Color.FromArgb(20, 20, 200);
        this.secondSelector.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.secondSelector.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.secondSelector.Name = "hr_command2";
        this.secondSelector.Location = new System.Drawing.Point(14, 420);
        this.secondSelector.Size = new System.Drawing.Size(76, 32);
        this.secondSelector.Cursor = System.Windows.Forms.Cursors.Hand;
        this.secondSelector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BuildPuzzleBoard);
        this.secondSelector.TabIndex = 132;
        this.secondSelector.TabStop = true;
        this.secondSelector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.secondSelector.MinimumSize = new System.Drawing.Size(0, 22);
        // 
        // Link02
        // 
        this.Link02.BackColor = System.Drawing.Color.White;
        this.Link02.Text = "Will be named like: \"[HRV]Details_Details.jpg";
        this.Link02.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link02.ForeColor = System.Drawing.Color.Gray;
        this.Link02.Name = "hr_command5";
        this.Link02.Size = new System.Drawing.Size(161, 17);
        this.Link02.TabIndex = 129;
        this.Link02.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.Link02.UseCompatibleTextRendering = true;
        this.Link02.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link02.Visible = false;
        this.Link02.Location = new System.Drawing.Point(16, 130);
        // 
        // Link03
        // 
        this.Link03.BackColor = System.Drawing.Color.White;
        this.Link03.Text = "Only shows frames of a section of the video. Remove the range or set the percentages to 0% and 100% if you don't want that.";
        this.Link03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link03.ForeColor = System.Drawing.Color.Gray;
        this.Link03.Name = "hr_command6";
        this.Link03.Size = new System.Drawing.Size(161, 57);
        this.Link03.TabIndex = 134;
        this.Link03.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.Link03.UseCompatibleTextRendering = true;
        this.Link03.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link03.Location = new System.Drawing.Point(15, 467);
        // 
        // Picture37
        // 
        this.Picture37.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture37.Image = ((System.Drawing.Image)(resources.GetObject("hdi.Image")));
        this.Picture37.Location = new System.Drawing.Point(111, 153);
        this.Picture37.Name = "from IconFilesNamed movie src to movie_model.ico+movie_details.ico+movie_event_log.ico";
        this.Picture37.Size = new System.Drawing.Size(49, 35);
        this.Picture37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture37.TabIndex = 135;
        this.Picture37.TabStop = false;
        this.Picture37.Tag = "";
        this.Picture37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectDefaultLevel);
        // 
        // Link04
        // 
        this.Link04.Text = "prim";
        this.Link04.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link04.ForeColor = System.Drawing.Color.Gray;
        this.Link04.BackColor = System.Drawing.Color.White;
        this.Link04.Name = "optional_name";
        this.Link04.Size = new System.Drawing.Size(189, 20);
        this.Link04.TabIndex = 136;
        this.Link04.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.Link04.UseCompatibleTextRendering = true;
        this.Link04.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link04.Location = new System.Drawing.Point(2, 197);
        // 
        // Link05
        // 
        this.Link05.AutoSize = true;
        this.Link05.BackColor = System.Drawing.Color.White;
        this.Link05.Text = "Optional name ext.Try \"sec\"";
        this.Link05.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link05.ForeColor = System.Drawing.Color.Gray;
        this.Link05.Name = "hr_command8";
        this.Link05.Size = new System.Drawing.Size(67, 18);
        this.Link05.TabIndex = 137;
        this.Link05.UseCompatibleTextRendering = true;
        this.Link05.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link05.Location = new System.Drawing.Point(203, 22);
        // 
        // Picture38
        // 
        this.Picture38.Cursor = System.Windows.Forms.Cursors.Default;
        this.Picture38.Image = ((System.Drawing.Image)(resources.GetObject("hdl.Image")));
        this.Picture38.Location = new System.Drawing.Point(12, 109);
        this.Picture38.Name = "hr_command9";
        this.Picture38.Size = new System.Drawing.Size(171, 33);
        this.Picture38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture38.TabIndex = 138;
        this.Picture38.TabStop = false;
        this.Picture38.Tag = "";
        // 
        // CellImages
        // 
        this.CellImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hdm.ImageStream")));
        this.CellImages.TransparentColor = System.Drawing.Color.Transparent;
        this.CellImages.Images.SetKeyName(0, "s_a_h.ico");
        this.CellImages.Images.SetKeyName(1, "s_a_h1.ico");
        this.CellImages.Images.SetKeyName(2, "s_a_h2.ico");
        this.CellImages.Images.SetKeyName(3, "s_a_h3.ico");
        this.CellImages.Images.SetKeyName(4, "s_a_h4.ico");
        // 
        // Picture39
        // 
        this.Picture39.Tag = "";
        this.Picture39.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture39.Image = ((System.Drawing.Image)(resources.GetObject("hdn.Image")));
        this.Picture39.Location = new System.Drawing.Point(57, 286);
        this.Picture39.Name = "hr_command";
        this.Picture39.Size = new System.Drawing.Size(119, 95);
        this.Picture39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture39.TabIndex = 139;
        this.Picture39.TabStop = false;
        this.Picture39.Visible = false;
        // 
        // selector
        // 
        this.selector.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.selector.ActiveLinkColor = System.Drawing.Color.FromArgb(20, 20, 200);
        this.selector.Cursor = System.Windows.Forms.Cursors.Hand;
        this.selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.selector.ForeColor = System.Drawing.Color.DimGray;
        this.selector.Location = new System.Drawing.Point(885, 609);
        this.selector.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.selector.Name = "picture_to_frame_would_set_frame_to";
        this.selector.Size = new System.Drawing.Size(82, 32);
        this.selector.TabIndex = 140;
        this.selector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.selector.MinimumSize = new System.Drawing.Size(0, 22);
        this.selector.Text = "picture_to_frame_would_set_frame_to";
        this.selector.TabStop = true;
        this.selector.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OpenCurrentForm);
        // 
        // Picture40
        // 
        this.Picture40.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture40.Image = ((System.Drawing.Image)(resources.GetObject("hdp.Image")));
        this.Picture40.Location = new System.Drawing.Point(65, 15);
        this.Picture40.Name = "YourFile_Custom";
        this.Picture40.Size = new System.Drawing.Size(32, 18);
        this.Picture40.TabIndex = 189;
        this.Picture40.TabStop = false;
        this.Picture40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSlotOneFromClick);
        this.Picture40.MouseEnter += new System.EventHandler(this.LoadSlotOne);
        this.Picture40.MouseLeave += new System.EventHandler(this.ResetBoard);
        // 
        // Picture41
        // 
        this.Picture41.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture41.Image = ((System.Drawing.Image)(resources.GetObject("hdq.Image")));
        this.Picture41.Location = new System.Drawing.Point(65, 39);
        this.Picture41.Name = "YourFile_Grid";
        this.Picture41.Size = new System.Drawing.Size(32, 18);
        this.Picture41.TabIndex = 188;
        this.Picture41.TabStop = false;
        this.Picture41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSlotTwoFromClick);
        this.Picture41.MouseEnter += new System.EventHandler(this.LoadSlotTwo);
        this.Picture41.MouseLeave += new System.EventHandler(this.ResetBoard);
        // 
        // Picture42
        // 
        this.Picture42.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Picture42.Image = ((System.Drawing.Image)(resources.GetObject("hdr.Image")));
        this.Picture42.Location = new System.Drawing.Point(65, 63);
        this.Picture42.Name = "YourFile_HRV+Details+Log";
        this.Picture42.Size = new System.Drawing.Size(32, 18);
        this.Picture42.TabIndex = 187;
        this.Picture42.TabStop = false;
        this.Picture42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoadSlotThreeFromClick);
        this.Picture42.MouseEnter += new System.EventHandler(this.LoadSlotThree);
        this.Picture42.MouseLeave += new System.EventHandler(this.ResetBoard);
        // 
        // Link06
        // 
        this.Link06.AutoSize = true;
        this.Link06.BackColor = System.Drawing.Color.White;
        this.Link06.Text = "Your video_details and thumbs will go here:\r\nfile.mp4_Grid.jpg: It's named Grid just because viewers understand it more.";
        this.Link06.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link06.ForeColor = System.Drawing.Color.Gray;
        this.Link06.Name = "hr_command9";
        this.Link06.Location = new System.Drawing.Point(23, 526);
        this.Link06.Size = new System.Drawing.Size(106, 18);
        this.Link06.TabIndex = 190;
        this.Link06.UseCompatibleTextRendering = true;
        this.Link06.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        // 
        // sidePanel
        // 
        this.sidePanel.Controls.Add(this.Picture40);
        this.sidePanel.Controls.Add(this.Picture41);
        this.sidePanel.Controls.Add(this.Link09);
        this.sidePanel.Controls.Add(this.Picture42);
        this.sidePanel.Controls.Add(this.Link07);
        this.sidePanel.Controls.Add(this.Link08);
        this.sidePanel.Controls.Add(this.Link10);
        this.sidePanel.Controls.Add(this.Link11);
        this.sidePanel.Controls.Add(this.Link12);
        this.sidePanel.Location = new System.Drawing.Point(14, 533);
        this.sidePanel.Name = "pictureBox35";
        this.sidePanel.Size = new System.Drawing.Size(163, 93);
        this.sidePanel.TabIndex = 191;
        this.sidePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawGrid);
        // 
        // Link07
        // 
        this.Link07.AutoSize = true;
        this.Link07.Name = "Link07";
        this.Link07.Size = new System.Drawing.Size(36, 13);
        this.Link07.TabIndex = 181;
        this.Link07.TabStop = true;
        this.Link07.Text = "Link07";
        this.Link07.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link07.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link07.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link07.Location = new System.Drawing.Point(25, 17);
        this.Link07.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SaveSlotOneFromLink);
        // 
        // Link08
        // 
        this.Link08.AutoSize = true;
        this.Link08.Name = "Link08";
        this.Link08.Size = new System.Drawing.Size(36, 13);
        this.Link08.TabIndex = 182;
        this.Link08.TabStop = true;
        this.Link08.Text = "Link08";
        this.Link08.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link08.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link08.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link08.Location = new System.Drawing.Point(25, 41);
        this.Link08.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SaveSlotTwoFromLink);
        // 
        // Link09
        // 
        this.Link09.AutoSize = true;
        this.Link09.Name = "+Log";
        this.Link09.Size = new System.Drawing.Size(36, 13);
        this.Link09.TabIndex = 183;
        this.Link09.TabStop = true;
        this.Link09.Text = "+Log";
        this.Link09.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link09.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link09.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link09.Location = new System.Drawing.Point(25, 65);
        this.Link09.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SaveSlotThreeFromLink);
        // 
        // Link11
        // 
        this.Link11.AutoSize = true;
        this.Link11.Name = "Grid";
        this.Link11.Size = new System.Drawing.Size(35, 13);
        this.Link11.TabIndex = 185;
        this.Link11.TabStop = true;
        this.Link11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link11.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link11.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link11.Location = new System.Drawing.Point(104, 41);
        this.Link11.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LoadSlotTwoFromLink);
        this.Link11.MouseEnter += new System.EventHandler(this.LoadSlotTwo);
        this.Link11.MouseLeave += new System.EventHandler(this.ResetBoard);
        this.Link11.Text = "Grid";
        // 
        // Link10
        // 
        this.Link10.AutoSize = true;
        this.Link10.Name = "HRV";
        this.Link10.Size = new System.Drawing.Size(35, 13);
        this.Link10.TabIndex = 184;
        this.Link10.TabStop = true;
        this.Link10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link10.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link10.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link10.Location = new System.Drawing.Point(104, 17);
        this.Link10.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LoadSlotOneFromLink);
        this.Link10.MouseEnter += new System.EventHandler(this.LoadSlotOne);
        this.Link10.MouseLeave += new System.EventHandler(this.ResetBoard);
        this.Link10.Text = "HRV";
        // 
        // Link12
        // 
        this.Link12.AutoSize = true;
        this.Link12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link12.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.Link12.LinkColor = System.Drawing.Color.FromArgb(14, 121, 196);
        this.Link12.Location = new System.Drawing.Point(104, 65);
        this.Link12.Name = "All";
        this.Link12.Size = new System.Drawing.Size(35, 13);
        this.Link12.TabIndex = 186;
        this.Link12.TabStop = true;
        this.Link12.MouseEnter += new System.EventHandler(this.LoadSlotThree);
        this.Link12.MouseLeave += new System.EventHandler(this.ResetBoard);
        this.Link12.Text = "HRV";
        this.Link12.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LoadSlotThreeFromLink);
        // 
        // Radio33
        // 
        this.Radio33.AutoSize = true;
        this.Radio33.UseVisualStyleBackColor = true;
        this.Radio33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Radio33.Name = "checkBoxCustomLayout";
        this.Radio33.Size = new System.Drawing.Size(130, 17);
        this.Radio33.TabIndex = 192;
        this.Radio33.Tag = "";
        this.Radio33.Text = "Columns and rows";
        this.Radio33.Location = new System.Drawing.Point(11, 11);
        this.Radio33.CheckedChanged += new System.EventHandler(this.OnLevelChanged);
        this.Radio33.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Radio33.ForeColor = System.Drawing.Color.DimGray;
        // 
        // Radio34
        // 
        this.Radio34.Text = "Use this also if changing layout seems unavailable.";
        this.Radio34.UseVisualStyleBackColor = true;
        this.Radio34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Radio34.Tag = "";
        this.Radio34.Size = new System.Drawing.Size(113, 17);
        this.Radio34.TabIndex = 193;
        this.Radio34.AutoSize = true;
        this.Radio34.Name = "label_pp";
        this.Radio34.Location = new System.Drawing.Point(11, 29);
        this.Radio34.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Radio34.ForeColor = System.Drawing.Color.DimGray;
        this.Radio34.CheckedChanged += new System.EventHandler(this.OnLevelSelected);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.Radio35);
        this.bottomPanel.Controls.Add(this.Radio33);
        this.bottomPanel.Controls.Add(this.Radio34);
        this.bottomPanel.TabIndex = 194;
        this.bottomPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawGrid);
        this.bottomPanel.Location = new System.Drawing.Point(14, 29);
        this.bottomPanel.Name = "panelCustomLayout";
        this.bottomPanel.Size = new System.Drawing.Size(163, 70);
        // 
        // Radio35
        // 
        this.Radio35.Name = "checkBox8";
        this.Radio35.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Radio35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Radio35.ForeColor = System.Drawing.Color.DimGray;
        this.Radio35.Size = new System.Drawing.Size(139, 17);
        this.Radio35.TabIndex = 199;
        this.Radio35.Tag = "";
        this.Radio35.AutoSize = true;
        this.Radio35.Text = "Original image";
        this.Radio35.Location = new System.Drawing.Point(11, 47);
        this.Radio35.UseVisualStyleBackColor = true;
        this.Radio35.CheckedChanged += new System.EventHandler(this.OnLevelTapped);
        // 
        // Link13
        // 
        this.Link13.BackColor = System.Drawing.Color.White;
        this.Link13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Link13.Name = "label_Height";
        this.Link13.Size = new System.Drawing.Size(101, 18);
        this.Link13.TabIndex = 195;
        this.Link13.Text = "Thumbnail height";
        this.Link13.AutoSize = true;
        this.Link13.ForeColor = System.Drawing.Color.Gray;
        this.Link13.LinkArea = new System.Windows.Forms.LinkArea(16, 0);
        this.Link13.UseCompatibleTextRendering = true;
        this.Link13.Location = new System.Drawing.Point(23, 22);
        // 
        // Picture43
        // 
        this.Picture43.Cursor = System.Windows.Forms.Cursors.Default;
        this.Picture43.Image = ((System.Drawing.Image)(resources.GetObject("hee.Image")));
        this.Picture43.Location = new System.Drawing.Point(167, 38);
        this.Picture43.Name = "columns_rows";
        this.Picture43.Size = new System.Drawing.Size(18, 18);
        this.Picture43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture43.TabIndex = 196;
        this.Picture43.TabStop = false;
        this.Picture43.Tag = "";
        this.Picture43.Visible = false;
        // 
        // Picture45
        // 
        this.Picture45.Cursor = System.Windows.Forms.Cursors.Default;
        this.Picture45.Image = ((System.Drawing.Image)(resources.GetObject("heg.Image")));
        this.Picture45.Location = new System.Drawing.Point(167, 74);
        this.Picture45.Name = "Picture45";
        this.Picture45.Size = new System.Drawing.Size(18, 18);
        this.Picture45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture45.TabIndex = 198;
        this.Picture45.TabStop = false;
        this.Picture45.Tag = "";
        this.Picture45.Visible = false;
        // 
        // Picture44
        // 
        this.Picture44.Cursor = System.Windows.Forms.Cursors.Default;
        this.Picture44.Image = ((System.Drawing.Image)(resources.GetObject("hef.Image")));
        this.Picture44.Location = new System.Drawing.Point(167, 57);
        this.Picture44.Name = "Picture44";
        this.Picture44.Size = new System.Drawing.Size(18, 18);
        this.Picture44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Picture44.TabIndex = 197;
        this.Picture44.TabStop = false;
        this.Picture44.Tag = "";
        this.Picture44.Visible = false;
        // 
        // DesignerForm
        // 
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(994, 652);
        this.Controls.Add(this.Picture45);
        this.Controls.Add(this.Picture44);
        this.Controls.Add(this.Picture43);
        this.Controls.Add(this.Link13);
        this.Controls.Add(this.Link05);
        this.Controls.Add(this.Link04);
        this.Controls.Add(this.Picture39);
        this.Controls.Add(this.sidePanel);
        this.Controls.Add(this.BlankCellImage);
        this.Controls.Add(this.SolidCellImage);
        this.Controls.Add(this.MarkedCellImage);
        this.Controls.Add(this.Picture31);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.Link01);
        this.Controls.Add(this.Picture36);
        this.Controls.Add(this.Picture35);
        this.Controls.Add(this.Link06);
        this.Controls.Add(this.selector);
        this.Controls.Add(this.Picture38);
        this.Controls.Add(this.secondSelector);
        this.Controls.Add(this.firstSelector);
        this.Controls.Add(this.Radio31);
        this.Controls.Add(this.Link02);
        this.Controls.Add(this.Link03);
        this.Controls.Add(this.Radio32);
        this.Controls.Add(this.Picture37);
        this.Controls.Add(this.bottomPanel);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "maint";
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Text = "By Sample Author - https://thumbnails.example";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Deactivate += new System.EventHandler(this.SyncCellStates);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.ShowIcon = false;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.DoubleBuffered = true;
        this.Shown += new System.EventHandler(this.RestartPuzzle);
        this.VisibleChanged += new System.EventHandler(this.VerifyBoard);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Picture15)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture03)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture29)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture30)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture01)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture27)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture04)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture06)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture14)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture13)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture12)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture17)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture20)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture02)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture10)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture11)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture19)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture16)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture05)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture07)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture08)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture09)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture18)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture24)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture25)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture26)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture23)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture22)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture21)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture28)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture31)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SolidCellImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MarkedCellImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BlankCellImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture35)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture36)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture37)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture38)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture39)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture40)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture41)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture42)).EndInit();
        this.sidePanel.ResumeLayout(false);
        this.sidePanel.PerformLayout();
        this.bottomPanel.ResumeLayout(false);
        this.bottomPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Picture43)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture44)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Picture45)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
