namespace OPC_Conector_Sample
{
    partial class frm_opc_sample
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bt_DA_REMOVE_Group = new System.Windows.Forms.Button();
            this.bt_DA_Write = new System.Windows.Forms.Button();
            this.bt_DA_Read = new System.Windows.Forms.Button();
            this.li_DA_result = new System.Windows.Forms.ListBox();
            this.bt_DA_disconect = new System.Windows.Forms.Button();
            this.bt_DA_Items_Brows = new System.Windows.Forms.Button();
            this.bt_DA_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_DA_IsSubscribed_on = new System.Windows.Forms.Button();
            this.bt_DA_ADD_Item = new System.Windows.Forms.Button();
            this.bt_DA_ADD_Group = new System.Windows.Forms.Button();
            this.bt_DA_broews_server = new System.Windows.Forms.Button();
            this.com_DA_server_list = new System.Windows.Forms.ComboBox();
            this.bt_DA_Connect = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_AE_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_AE_IsSubscribed = new System.Windows.Forms.Button();
            this.bt_AE_disconect = new System.Windows.Forms.Button();
            this.li_AE_result = new System.Windows.Forms.ListBox();
            this.bt_AE_broews_server = new System.Windows.Forms.Button();
            this.com_AE_server_list = new System.Windows.Forms.ComboBox();
            this.bt_AE_Connect = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bt_XML_GetProperties = new System.Windows.Forms.Button();
            this.bt_XML_Children_Brows = new System.Windows.Forms.Button();
            this.bt_XML_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_XML_IsSubscribed_on = new System.Windows.Forms.Button();
            this.bt_XML_Write = new System.Windows.Forms.Button();
            this.bt_XML_Read = new System.Windows.Forms.Button();
            this.bt_XML_Items_Brows = new System.Windows.Forms.Button();
            this.com_XML_server_list = new System.Windows.Forms.ComboBox();
            this.li_XML_result = new System.Windows.Forms.ListBox();
            this.bt_XML_Connect = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.bt_UA_Brows = new System.Windows.Forms.Button();
            this.bt_UA_Connect = new System.Windows.Forms.Button();
            this.bt_UA_disconect = new System.Windows.Forms.Button();
            this.bt_UA_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_UA_IsSubscribed_on = new System.Windows.Forms.Button();
            this.bt_UA_Write = new System.Windows.Forms.Button();
            this.bt_UA_Read = new System.Windows.Forms.Button();
            this.bt_UA_Items_Brows = new System.Windows.Forms.Button();
            this.com_UA_server_list = new System.Windows.Forms.ComboBox();
            this.li_ua_result = new System.Windows.Forms.ListBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(732, 642);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bt_DA_REMOVE_Group);
            this.tabPage1.Controls.Add(this.bt_DA_Write);
            this.tabPage1.Controls.Add(this.bt_DA_Read);
            this.tabPage1.Controls.Add(this.li_DA_result);
            this.tabPage1.Controls.Add(this.bt_DA_disconect);
            this.tabPage1.Controls.Add(this.bt_DA_Items_Brows);
            this.tabPage1.Controls.Add(this.bt_DA_IsSubscribed_off);
            this.tabPage1.Controls.Add(this.bt_DA_IsSubscribed_on);
            this.tabPage1.Controls.Add(this.bt_DA_ADD_Item);
            this.tabPage1.Controls.Add(this.bt_DA_ADD_Group);
            this.tabPage1.Controls.Add(this.bt_DA_broews_server);
            this.tabPage1.Controls.Add(this.com_DA_server_list);
            this.tabPage1.Controls.Add(this.bt_DA_Connect);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(724, 616);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OPC DA";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // bt_DA_REMOVE_Group
            // 
            this.bt_DA_REMOVE_Group.Location = new System.Drawing.Point(105, 124);
            this.bt_DA_REMOVE_Group.Name = "bt_DA_REMOVE_Group";
            this.bt_DA_REMOVE_Group.Size = new System.Drawing.Size(85, 59);
            this.bt_DA_REMOVE_Group.TabIndex = 17;
            this.bt_DA_REMOVE_Group.Text = "Remove Group";
            this.bt_DA_REMOVE_Group.UseVisualStyleBackColor = true;
            this.bt_DA_REMOVE_Group.Click += new System.EventHandler(this.bt_DA_REMOVE_Group_Click);
            // 
            // bt_DA_Write
            // 
            this.bt_DA_Write.Location = new System.Drawing.Point(11, 390);
            this.bt_DA_Write.Name = "bt_DA_Write";
            this.bt_DA_Write.Size = new System.Drawing.Size(180, 59);
            this.bt_DA_Write.TabIndex = 16;
            this.bt_DA_Write.Text = "Write Items";
            this.bt_DA_Write.UseVisualStyleBackColor = true;
            this.bt_DA_Write.Click += new System.EventHandler(this.bt_DA_Write_Click);
            // 
            // bt_DA_Read
            // 
            this.bt_DA_Read.Location = new System.Drawing.Point(10, 326);
            this.bt_DA_Read.Name = "bt_DA_Read";
            this.bt_DA_Read.Size = new System.Drawing.Size(180, 59);
            this.bt_DA_Read.TabIndex = 15;
            this.bt_DA_Read.Text = "Read Items";
            this.bt_DA_Read.UseVisualStyleBackColor = true;
            this.bt_DA_Read.Click += new System.EventHandler(this.bt_DA_Read_Click);
            // 
            // li_DA_result
            // 
            this.li_DA_result.FormattingEnabled = true;
            this.li_DA_result.Location = new System.Drawing.Point(202, 33);
            this.li_DA_result.Name = "li_DA_result";
            this.li_DA_result.Size = new System.Drawing.Size(512, 576);
            this.li_DA_result.TabIndex = 14;
            this.li_DA_result.KeyDown += new System.Windows.Forms.KeyEventHandler(this.li_DA_result_KeyDown);
            // 
            // bt_DA_disconect
            // 
            this.bt_DA_disconect.Location = new System.Drawing.Point(9, 515);
            this.bt_DA_disconect.Name = "bt_DA_disconect";
            this.bt_DA_disconect.Size = new System.Drawing.Size(180, 59);
            this.bt_DA_disconect.TabIndex = 13;
            this.bt_DA_disconect.Text = "Disconnect";
            this.bt_DA_disconect.UseVisualStyleBackColor = true;
            this.bt_DA_disconect.Click += new System.EventHandler(this.bt_DA_disconect_Click);
            // 
            // bt_DA_Items_Brows
            // 
            this.bt_DA_Items_Brows.Location = new System.Drawing.Point(9, 455);
            this.bt_DA_Items_Brows.Name = "bt_DA_Items_Brows";
            this.bt_DA_Items_Brows.Size = new System.Drawing.Size(180, 59);
            this.bt_DA_Items_Brows.TabIndex = 12;
            this.bt_DA_Items_Brows.Text = "Items Brows";
            this.bt_DA_Items_Brows.UseVisualStyleBackColor = true;
            this.bt_DA_Items_Brows.Click += new System.EventHandler(this.bt_DA_Items_Brows_Click);
            // 
            // bt_DA_IsSubscribed_off
            // 
            this.bt_DA_IsSubscribed_off.Location = new System.Drawing.Point(106, 256);
            this.bt_DA_IsSubscribed_off.Name = "bt_DA_IsSubscribed_off";
            this.bt_DA_IsSubscribed_off.Size = new System.Drawing.Size(83, 64);
            this.bt_DA_IsSubscribed_off.TabIndex = 11;
            this.bt_DA_IsSubscribed_off.Text = "IsSubscribed OFF";
            this.bt_DA_IsSubscribed_off.UseVisualStyleBackColor = true;
            this.bt_DA_IsSubscribed_off.Click += new System.EventHandler(this.bt_DA_IsSubscribed_off_Click);
            // 
            // bt_DA_IsSubscribed_on
            // 
            this.bt_DA_IsSubscribed_on.Location = new System.Drawing.Point(11, 256);
            this.bt_DA_IsSubscribed_on.Name = "bt_DA_IsSubscribed_on";
            this.bt_DA_IsSubscribed_on.Size = new System.Drawing.Size(83, 64);
            this.bt_DA_IsSubscribed_on.TabIndex = 10;
            this.bt_DA_IsSubscribed_on.Text = "IsSubscribed ON";
            this.bt_DA_IsSubscribed_on.UseVisualStyleBackColor = true;
            this.bt_DA_IsSubscribed_on.Click += new System.EventHandler(this.bt_DA_IsSubscribed_on_Click);
            // 
            // bt_DA_ADD_Item
            // 
            this.bt_DA_ADD_Item.Location = new System.Drawing.Point(9, 189);
            this.bt_DA_ADD_Item.Name = "bt_DA_ADD_Item";
            this.bt_DA_ADD_Item.Size = new System.Drawing.Size(180, 59);
            this.bt_DA_ADD_Item.TabIndex = 9;
            this.bt_DA_ADD_Item.Text = "Add Items";
            this.bt_DA_ADD_Item.UseVisualStyleBackColor = true;
            this.bt_DA_ADD_Item.Click += new System.EventHandler(this.bt_DA_ADD_Item_Click);
            // 
            // bt_DA_ADD_Group
            // 
            this.bt_DA_ADD_Group.Location = new System.Drawing.Point(9, 124);
            this.bt_DA_ADD_Group.Name = "bt_DA_ADD_Group";
            this.bt_DA_ADD_Group.Size = new System.Drawing.Size(85, 59);
            this.bt_DA_ADD_Group.TabIndex = 8;
            this.bt_DA_ADD_Group.Text = "Add Group";
            this.bt_DA_ADD_Group.UseVisualStyleBackColor = true;
            this.bt_DA_ADD_Group.Click += new System.EventHandler(this.bt_DA_ADD_Group_Click);
            // 
            // bt_DA_broews_server
            // 
            this.bt_DA_broews_server.Location = new System.Drawing.Point(7, 6);
            this.bt_DA_broews_server.Name = "bt_DA_broews_server";
            this.bt_DA_broews_server.Size = new System.Drawing.Size(183, 48);
            this.bt_DA_broews_server.TabIndex = 7;
            this.bt_DA_broews_server.Text = "Server Brows";
            this.bt_DA_broews_server.UseVisualStyleBackColor = true;
            this.bt_DA_broews_server.Click += new System.EventHandler(this.bt_DA_broews_server_Click);
            // 
            // com_DA_server_list
            // 
            this.com_DA_server_list.FormattingEnabled = true;
            this.com_DA_server_list.Items.AddRange(new object[] {
            "MY OPC S7"});
            this.com_DA_server_list.Location = new System.Drawing.Point(202, 6);
            this.com_DA_server_list.Name = "com_DA_server_list";
            this.com_DA_server_list.Size = new System.Drawing.Size(516, 21);
            this.com_DA_server_list.TabIndex = 6;
            // 
            // bt_DA_Connect
            // 
            this.bt_DA_Connect.Location = new System.Drawing.Point(7, 60);
            this.bt_DA_Connect.Name = "bt_DA_Connect";
            this.bt_DA_Connect.Size = new System.Drawing.Size(185, 60);
            this.bt_DA_Connect.TabIndex = 5;
            this.bt_DA_Connect.Text = "Connect";
            this.bt_DA_Connect.UseVisualStyleBackColor = true;
            this.bt_DA_Connect.Click += new System.EventHandler(this.bt_DA_Connect_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bt_AE_IsSubscribed_off);
            this.tabPage2.Controls.Add(this.bt_AE_IsSubscribed);
            this.tabPage2.Controls.Add(this.bt_AE_disconect);
            this.tabPage2.Controls.Add(this.li_AE_result);
            this.tabPage2.Controls.Add(this.bt_AE_broews_server);
            this.tabPage2.Controls.Add(this.com_AE_server_list);
            this.tabPage2.Controls.Add(this.bt_AE_Connect);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(724, 616);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "OPC AE";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bt_AE_IsSubscribed_off
            // 
            this.bt_AE_IsSubscribed_off.Location = new System.Drawing.Point(102, 159);
            this.bt_AE_IsSubscribed_off.Name = "bt_AE_IsSubscribed_off";
            this.bt_AE_IsSubscribed_off.Size = new System.Drawing.Size(83, 64);
            this.bt_AE_IsSubscribed_off.TabIndex = 18;
            this.bt_AE_IsSubscribed_off.Text = "IsSubscribed OFF";
            this.bt_AE_IsSubscribed_off.UseVisualStyleBackColor = true;
            // 
            // bt_AE_IsSubscribed
            // 
            this.bt_AE_IsSubscribed.Location = new System.Drawing.Point(7, 159);
            this.bt_AE_IsSubscribed.Name = "bt_AE_IsSubscribed";
            this.bt_AE_IsSubscribed.Size = new System.Drawing.Size(83, 64);
            this.bt_AE_IsSubscribed.TabIndex = 17;
            this.bt_AE_IsSubscribed.Text = "IsSubscribed ON";
            this.bt_AE_IsSubscribed.UseVisualStyleBackColor = true;
            this.bt_AE_IsSubscribed.Click += new System.EventHandler(this.bt_AE_IsSubscribed_Click);
            // 
            // bt_AE_disconect
            // 
            this.bt_AE_disconect.Location = new System.Drawing.Point(7, 246);
            this.bt_AE_disconect.Name = "bt_AE_disconect";
            this.bt_AE_disconect.Size = new System.Drawing.Size(178, 59);
            this.bt_AE_disconect.TabIndex = 16;
            this.bt_AE_disconect.Text = "Disconnect";
            this.bt_AE_disconect.UseVisualStyleBackColor = true;
            this.bt_AE_disconect.Click += new System.EventHandler(this.bt_AE_disconect_Click);
            // 
            // li_AE_result
            // 
            this.li_AE_result.FormattingEnabled = true;
            this.li_AE_result.Location = new System.Drawing.Point(204, 32);
            this.li_AE_result.Name = "li_AE_result";
            this.li_AE_result.Size = new System.Drawing.Size(512, 576);
            this.li_AE_result.TabIndex = 15;
            // 
            // bt_AE_broews_server
            // 
            this.bt_AE_broews_server.Location = new System.Drawing.Point(7, 6);
            this.bt_AE_broews_server.Name = "bt_AE_broews_server";
            this.bt_AE_broews_server.Size = new System.Drawing.Size(178, 48);
            this.bt_AE_broews_server.TabIndex = 10;
            this.bt_AE_broews_server.Text = "Server Brows";
            this.bt_AE_broews_server.UseVisualStyleBackColor = true;
            this.bt_AE_broews_server.Click += new System.EventHandler(this.bt_AE_broews_server_Click);
            // 
            // com_AE_server_list
            // 
            this.com_AE_server_list.FormattingEnabled = true;
            this.com_AE_server_list.Location = new System.Drawing.Point(204, 6);
            this.com_AE_server_list.Name = "com_AE_server_list";
            this.com_AE_server_list.Size = new System.Drawing.Size(512, 21);
            this.com_AE_server_list.TabIndex = 9;
            // 
            // bt_AE_Connect
            // 
            this.bt_AE_Connect.Location = new System.Drawing.Point(7, 93);
            this.bt_AE_Connect.Name = "bt_AE_Connect";
            this.bt_AE_Connect.Size = new System.Drawing.Size(178, 60);
            this.bt_AE_Connect.TabIndex = 8;
            this.bt_AE_Connect.Text = "Connect";
            this.bt_AE_Connect.UseVisualStyleBackColor = true;
            this.bt_AE_Connect.Click += new System.EventHandler(this.bt_AE_Connect_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.bt_XML_GetProperties);
            this.tabPage3.Controls.Add(this.bt_XML_Children_Brows);
            this.tabPage3.Controls.Add(this.bt_XML_IsSubscribed_off);
            this.tabPage3.Controls.Add(this.bt_XML_IsSubscribed_on);
            this.tabPage3.Controls.Add(this.bt_XML_Write);
            this.tabPage3.Controls.Add(this.bt_XML_Read);
            this.tabPage3.Controls.Add(this.bt_XML_Items_Brows);
            this.tabPage3.Controls.Add(this.com_XML_server_list);
            this.tabPage3.Controls.Add(this.li_XML_result);
            this.tabPage3.Controls.Add(this.bt_XML_Connect);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(724, 616);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "OPC XML DA";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // bt_XML_GetProperties
            // 
            this.bt_XML_GetProperties.Location = new System.Drawing.Point(5, 436);
            this.bt_XML_GetProperties.Name = "bt_XML_GetProperties";
            this.bt_XML_GetProperties.Size = new System.Drawing.Size(180, 59);
            this.bt_XML_GetProperties.TabIndex = 25;
            this.bt_XML_GetProperties.Text = "Getpropertys";
            this.bt_XML_GetProperties.UseVisualStyleBackColor = true;
            this.bt_XML_GetProperties.Click += new System.EventHandler(this.bt_XML_GetProperties_Click);
            // 
            // bt_XML_Children_Brows
            // 
            this.bt_XML_Children_Brows.Location = new System.Drawing.Point(6, 371);
            this.bt_XML_Children_Brows.Name = "bt_XML_Children_Brows";
            this.bt_XML_Children_Brows.Size = new System.Drawing.Size(180, 59);
            this.bt_XML_Children_Brows.TabIndex = 24;
            this.bt_XML_Children_Brows.Text = "Items Brows";
            this.bt_XML_Children_Brows.UseVisualStyleBackColor = true;
            this.bt_XML_Children_Brows.Click += new System.EventHandler(this.bt_XML_Children_Brows_Click);
            // 
            // bt_XML_IsSubscribed_off
            // 
            this.bt_XML_IsSubscribed_off.Location = new System.Drawing.Point(101, 201);
            this.bt_XML_IsSubscribed_off.Name = "bt_XML_IsSubscribed_off";
            this.bt_XML_IsSubscribed_off.Size = new System.Drawing.Size(84, 59);
            this.bt_XML_IsSubscribed_off.TabIndex = 23;
            this.bt_XML_IsSubscribed_off.Text = "Subscribed off";
            this.bt_XML_IsSubscribed_off.UseVisualStyleBackColor = true;
            this.bt_XML_IsSubscribed_off.Click += new System.EventHandler(this.bt_XML_IsSubscribed_off_Click);
            // 
            // bt_XML_IsSubscribed_on
            // 
            this.bt_XML_IsSubscribed_on.Location = new System.Drawing.Point(6, 201);
            this.bt_XML_IsSubscribed_on.Name = "bt_XML_IsSubscribed_on";
            this.bt_XML_IsSubscribed_on.Size = new System.Drawing.Size(84, 59);
            this.bt_XML_IsSubscribed_on.TabIndex = 22;
            this.bt_XML_IsSubscribed_on.Text = "Subscribed on";
            this.bt_XML_IsSubscribed_on.UseVisualStyleBackColor = true;
            this.bt_XML_IsSubscribed_on.Click += new System.EventHandler(this.bt_XML_IsSubscribed_on_Click);
            // 
            // bt_XML_Write
            // 
            this.bt_XML_Write.Location = new System.Drawing.Point(6, 136);
            this.bt_XML_Write.Name = "bt_XML_Write";
            this.bt_XML_Write.Size = new System.Drawing.Size(180, 59);
            this.bt_XML_Write.TabIndex = 21;
            this.bt_XML_Write.Text = "Write Items";
            this.bt_XML_Write.UseVisualStyleBackColor = true;
            this.bt_XML_Write.Click += new System.EventHandler(this.bt_XML_Write_Click);
            // 
            // bt_XML_Read
            // 
            this.bt_XML_Read.Location = new System.Drawing.Point(5, 72);
            this.bt_XML_Read.Name = "bt_XML_Read";
            this.bt_XML_Read.Size = new System.Drawing.Size(180, 59);
            this.bt_XML_Read.TabIndex = 20;
            this.bt_XML_Read.Text = "Read Items";
            this.bt_XML_Read.UseVisualStyleBackColor = true;
            this.bt_XML_Read.Click += new System.EventHandler(this.bt_XML_Read_Click);
            // 
            // bt_XML_Items_Brows
            // 
            this.bt_XML_Items_Brows.Location = new System.Drawing.Point(5, 306);
            this.bt_XML_Items_Brows.Name = "bt_XML_Items_Brows";
            this.bt_XML_Items_Brows.Size = new System.Drawing.Size(180, 59);
            this.bt_XML_Items_Brows.TabIndex = 19;
            this.bt_XML_Items_Brows.Text = "Items Brows";
            this.bt_XML_Items_Brows.UseVisualStyleBackColor = true;
            this.bt_XML_Items_Brows.Click += new System.EventHandler(this.bt_XML_Items_Brows_Click);
            // 
            // com_XML_server_list
            // 
            this.com_XML_server_list.FormattingEnabled = true;
            this.com_XML_server_list.Items.AddRange(new object[] {
            "http://localhost:1584/Service2.asmx",
            "http://localhost:8088/OPC/DA",
            "http://localhost/OPC.Simatic.NET/SOPCWeb.asmx"});
            this.com_XML_server_list.Location = new System.Drawing.Point(202, 6);
            this.com_XML_server_list.Name = "com_XML_server_list";
            this.com_XML_server_list.Size = new System.Drawing.Size(512, 21);
            this.com_XML_server_list.TabIndex = 18;
            this.com_XML_server_list.Text = "http://localhost:1945/Service2.asmx";
            // 
            // li_XML_result
            // 
            this.li_XML_result.FormattingEnabled = true;
            this.li_XML_result.Location = new System.Drawing.Point(202, 33);
            this.li_XML_result.Name = "li_XML_result";
            this.li_XML_result.Size = new System.Drawing.Size(512, 576);
            this.li_XML_result.TabIndex = 17;
            // 
            // bt_XML_Connect
            // 
            this.bt_XML_Connect.Location = new System.Drawing.Point(5, 6);
            this.bt_XML_Connect.Name = "bt_XML_Connect";
            this.bt_XML_Connect.Size = new System.Drawing.Size(178, 60);
            this.bt_XML_Connect.TabIndex = 16;
            this.bt_XML_Connect.Text = "Connect";
            this.bt_XML_Connect.UseVisualStyleBackColor = true;
            this.bt_XML_Connect.Click += new System.EventHandler(this.bt_XML_Connect_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.bt_UA_Brows);
            this.tabPage4.Controls.Add(this.bt_UA_Connect);
            this.tabPage4.Controls.Add(this.bt_UA_disconect);
            this.tabPage4.Controls.Add(this.bt_UA_IsSubscribed_off);
            this.tabPage4.Controls.Add(this.bt_UA_IsSubscribed_on);
            this.tabPage4.Controls.Add(this.bt_UA_Write);
            this.tabPage4.Controls.Add(this.bt_UA_Read);
            this.tabPage4.Controls.Add(this.bt_UA_Items_Brows);
            this.tabPage4.Controls.Add(this.com_UA_server_list);
            this.tabPage4.Controls.Add(this.li_ua_result);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(724, 616);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "OPC UA";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // bt_UA_Brows
            // 
            this.bt_UA_Brows.Location = new System.Drawing.Point(5, 7);
            this.bt_UA_Brows.Name = "bt_UA_Brows";
            this.bt_UA_Brows.Size = new System.Drawing.Size(183, 48);
            this.bt_UA_Brows.TabIndex = 36;
            this.bt_UA_Brows.Text = "Server Brows";
            this.bt_UA_Brows.UseVisualStyleBackColor = true;
            this.bt_UA_Brows.Click += new System.EventHandler(this.bt_UA_Brows_Click);
            // 
            // bt_UA_Connect
            // 
            this.bt_UA_Connect.Location = new System.Drawing.Point(5, 61);
            this.bt_UA_Connect.Name = "bt_UA_Connect";
            this.bt_UA_Connect.Size = new System.Drawing.Size(183, 60);
            this.bt_UA_Connect.TabIndex = 35;
            this.bt_UA_Connect.Text = "Connect";
            this.bt_UA_Connect.UseVisualStyleBackColor = true;
            this.bt_UA_Connect.Click += new System.EventHandler(this.bt_UA_Connect_Click);
            // 
            // bt_UA_disconect
            // 
            this.bt_UA_disconect.Location = new System.Drawing.Point(8, 387);
            this.bt_UA_disconect.Name = "bt_UA_disconect";
            this.bt_UA_disconect.Size = new System.Drawing.Size(180, 59);
            this.bt_UA_disconect.TabIndex = 34;
            this.bt_UA_disconect.Text = "Disconnect";
            this.bt_UA_disconect.UseVisualStyleBackColor = true;
            this.bt_UA_disconect.Click += new System.EventHandler(this.bt_UA_disconect_Click);
            // 
            // bt_UA_IsSubscribed_off
            // 
            this.bt_UA_IsSubscribed_off.Location = new System.Drawing.Point(104, 257);
            this.bt_UA_IsSubscribed_off.Name = "bt_UA_IsSubscribed_off";
            this.bt_UA_IsSubscribed_off.Size = new System.Drawing.Size(84, 59);
            this.bt_UA_IsSubscribed_off.TabIndex = 32;
            this.bt_UA_IsSubscribed_off.Text = "Subscribed off";
            this.bt_UA_IsSubscribed_off.UseVisualStyleBackColor = true;
            this.bt_UA_IsSubscribed_off.Click += new System.EventHandler(this.bt_UA_IsSubscribed_off_Click);
            // 
            // bt_UA_IsSubscribed_on
            // 
            this.bt_UA_IsSubscribed_on.Location = new System.Drawing.Point(5, 257);
            this.bt_UA_IsSubscribed_on.Name = "bt_UA_IsSubscribed_on";
            this.bt_UA_IsSubscribed_on.Size = new System.Drawing.Size(84, 59);
            this.bt_UA_IsSubscribed_on.TabIndex = 31;
            this.bt_UA_IsSubscribed_on.Text = "Subscribed on";
            this.bt_UA_IsSubscribed_on.UseVisualStyleBackColor = true;
            this.bt_UA_IsSubscribed_on.Click += new System.EventHandler(this.bt_UA_IsSubscribed_on_Click);
            // 
            // bt_UA_Write
            // 
            this.bt_UA_Write.Location = new System.Drawing.Point(5, 192);
            this.bt_UA_Write.Name = "bt_UA_Write";
            this.bt_UA_Write.Size = new System.Drawing.Size(183, 59);
            this.bt_UA_Write.TabIndex = 30;
            this.bt_UA_Write.Text = "Write Items";
            this.bt_UA_Write.UseVisualStyleBackColor = true;
            this.bt_UA_Write.Click += new System.EventHandler(this.bt_UA_Write_Click);
            // 
            // bt_UA_Read
            // 
            this.bt_UA_Read.Location = new System.Drawing.Point(5, 127);
            this.bt_UA_Read.Name = "bt_UA_Read";
            this.bt_UA_Read.Size = new System.Drawing.Size(183, 59);
            this.bt_UA_Read.TabIndex = 29;
            this.bt_UA_Read.Text = "Read Items";
            this.bt_UA_Read.UseVisualStyleBackColor = true;
            this.bt_UA_Read.Click += new System.EventHandler(this.bt_UA_Read_Click);
            // 
            // bt_UA_Items_Brows
            // 
            this.bt_UA_Items_Brows.Location = new System.Drawing.Point(8, 322);
            this.bt_UA_Items_Brows.Name = "bt_UA_Items_Brows";
            this.bt_UA_Items_Brows.Size = new System.Drawing.Size(180, 59);
            this.bt_UA_Items_Brows.TabIndex = 28;
            this.bt_UA_Items_Brows.Text = "Items Brows";
            this.bt_UA_Items_Brows.UseVisualStyleBackColor = true;
            this.bt_UA_Items_Brows.Click += new System.EventHandler(this.bt_UA_Items_Brows_Click);
            // 
            // com_UA_server_list
            // 
            this.com_UA_server_list.FormattingEnabled = true;
            this.com_UA_server_list.Location = new System.Drawing.Point(205, 7);
            this.com_UA_server_list.Name = "com_UA_server_list";
            this.com_UA_server_list.Size = new System.Drawing.Size(512, 21);
            this.com_UA_server_list.TabIndex = 27;
            // 
            // li_ua_result
            // 
            this.li_ua_result.FormattingEnabled = true;
            this.li_ua_result.Location = new System.Drawing.Point(205, 34);
            this.li_ua_result.Name = "li_ua_result";
            this.li_ua_result.Size = new System.Drawing.Size(512, 576);
            this.li_ua_result.TabIndex = 26;
            // 
            // frm_opc_sample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 656);
            this.Controls.Add(this.tabControl1);
            this.Name = "frm_opc_sample";
            this.Text = "OPC Sample";
            this.Load += new System.EventHandler(this.frm_opc_sample_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button bt_DA_ADD_Item;
        private System.Windows.Forms.Button bt_DA_ADD_Group;
        private System.Windows.Forms.Button bt_DA_broews_server;
        private System.Windows.Forms.ComboBox com_DA_server_list;
        private System.Windows.Forms.Button bt_DA_Connect;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bt_DA_IsSubscribed_on;
        private System.Windows.Forms.Button bt_DA_disconect;
        private System.Windows.Forms.Button bt_DA_Items_Brows;
        private System.Windows.Forms.Button bt_DA_IsSubscribed_off;
        private System.Windows.Forms.ListBox li_DA_result;
        private System.Windows.Forms.Button bt_DA_Read;
        private System.Windows.Forms.Button bt_DA_Write;
        private System.Windows.Forms.ListBox li_AE_result;
        private System.Windows.Forms.Button bt_AE_broews_server;
        private System.Windows.Forms.ComboBox com_AE_server_list;
        private System.Windows.Forms.Button bt_AE_Connect;
        private System.Windows.Forms.Button bt_AE_disconect;
        private System.Windows.Forms.Button bt_AE_IsSubscribed_off;
        private System.Windows.Forms.Button bt_AE_IsSubscribed;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox com_XML_server_list;
        private System.Windows.Forms.ListBox li_XML_result;
        private System.Windows.Forms.Button bt_XML_Connect;
        private System.Windows.Forms.Button bt_XML_Items_Brows;
        private System.Windows.Forms.Button bt_XML_Write;
        private System.Windows.Forms.Button bt_XML_Read;
        private System.Windows.Forms.Button bt_XML_IsSubscribed_on;
        private System.Windows.Forms.Button bt_XML_IsSubscribed_off;
        private System.Windows.Forms.Button bt_XML_Children_Brows;
        private System.Windows.Forms.Button bt_XML_GetProperties;
        private System.Windows.Forms.Button bt_DA_REMOVE_Group;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button bt_UA_Brows;
        private System.Windows.Forms.Button bt_UA_Connect;
        private System.Windows.Forms.Button bt_UA_disconect;
        private System.Windows.Forms.Button bt_UA_IsSubscribed_off;
        private System.Windows.Forms.Button bt_UA_IsSubscribed_on;
        private System.Windows.Forms.Button bt_UA_Write;
        private System.Windows.Forms.Button bt_UA_Read;
        private System.Windows.Forms.Button bt_UA_Items_Brows;
        private System.Windows.Forms.ComboBox com_UA_server_list;
        private System.Windows.Forms.ListBox li_ua_result;
    }
}
