/*
 * Shows a modal dialog for a DaldaVoUI component that lists the data sets of the component's
 * report template. When the form loads, it opens the template named by the component's Filename
 * through the report engine and fills the list box. Ok and Cancel both just close the form, and
 * the DialogResult set on each button tells the caller which one was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;

namespace PriviLiaDesignUI
{
	/// <summary>
	/// Dialog listing the data sets held by the control's report template.
	/// </summary>
	public class PriviLiaComponentEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button Cancle;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.ListBox ListETSet;
		private System.Windows.Forms.TextBox ETSetName;
		private System.Windows.Forms.ComboBox ListDataTable;
		private System.Windows.Forms.ComboBox ListDataSource;
		private DaldaVoUI m_PriviLia;

		/// <summary>
		/// The component is read when the form loads, to fill the data-set list.
		/// </summary>
		public PriviLiaComponentEditorForm( DaldaVoUI component )
		{
			// The Load handler reads this field's Filename when the form is first shown, so it
			// must be set before ShowDialog.
			m_PriviLia = component;
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PriviLiaComponentEditorForm));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ListDataSource = new System.Windows.Forms.ComboBox();
			this.ListDataTable = new System.Windows.Forms.ComboBox();
			this.Cancle = new System.Windows.Forms.Button();
			this.Ok = new System.Windows.Forms.Button();
			this.ETSetName = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ListETSet = new System.Windows.Forms.ListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ListDataSource);
			this.groupBox2.Controls.Add(this.ListDataTable);
			this.groupBox2.Controls.Add(this.Cancle);
			this.groupBox2.Controls.Add(this.Ok);
			this.groupBox2.Controls.Add(this.ETSetName);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.ListETSet);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(480, 232);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// ListDataSource
			// 
			this.ListDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListDataSource.Location = new System.Drawing.Point(296, 88);
			this.ListDataSource.Name = "ListDataSource";
			this.ListDataSource.Size = new System.Drawing.Size(160, 20);
			this.ListDataSource.TabIndex = 0;
			// 
			// ListDataTable
			// 
			this.ListDataTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListDataTable.Location = new System.Drawing.Point(296, 120);
			this.ListDataTable.Name = "ListDataTable";
			this.ListDataTable.Size = new System.Drawing.Size(160, 20);
			this.ListDataTable.TabIndex = 0;
			// 
			// Cancle
			// 
			this.Cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancle.Location = new System.Drawing.Point(344, 192);
			this.Cancle.Name = "Cancle";
			this.Cancle.Size = new System.Drawing.Size(96, 24);
			this.Cancle.TabIndex = 9;
			this.Cancle.Text = "取消";
			this.Cancle.Click += new System.EventHandler(this.Cancle_Click);
			// 
			// Ok
			// 
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(224, 192);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(96, 24);
			this.Ok.TabIndex = 8;
			this.Ok.Text = "确定";
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// ETSetName
			// 
			this.ETSetName.Location = new System.Drawing.Point(296, 56);
			this.ETSetName.Name = "ETSetName";
			this.ETSetName.Size = new System.Drawing.Size(160, 21);
			this.ETSetName.TabIndex = 5;
			this.ETSetName.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(208, 124);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 16);
			this.label8.TabIndex = 4;
			this.label8.Text = "数据集名字：";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(208, 92);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "数据源名字：";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(208, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 2;
			this.label6.Text = "名字：";
			// 
			// ListETSet
			// 
			this.ListETSet.ItemHeight = 12;
			this.ListETSet.Location = new System.Drawing.Point(24, 56);
			this.ListETSet.Name = "ListETSet";
			this.ListETSet.Size = new System.Drawing.Size(152, 160);
			this.ListETSet.TabIndex = 1;
			this.ListETSet.SelectedIndexChanged += new System.EventHandler(this.ListETSet_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(160, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "DaldaVo具有的数据集合";
			// 
			// PriviLiaComponentEditorForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.Cancle;
			this.ClientSize = new System.Drawing.Size(496, 253);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PriviLiaComponentEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置DaldaVo绑定的数据源";
			this.Load += new System.EventHandler(this.PriviLiaComponentEditorForm_Load);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void PriviLiaComponentEditorForm_Load(object sender, System.EventArgs e)
		{
			// The list is built once per form instance, so a change to Filename needs a new form
			// to show up.
			ListServerETSet ();
		}

		private void Ok_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of OK is what ShowDialog returns; Cancle returns Cancel
			// the same way.
			Close();		
		}

		private void Cancle_Click(object sender, System.EventArgs e)
		{
			Close();		
		}
		/// <summary>
		/// Fills ListETSet from the template in Filename: one alias-set entry when the template has
		/// one, then one "ETSet.&lt;name&gt;" entry per data set. A null or empty Filename, a
		/// failed server creation or a failed OpenDoc leaves the list empty.
		/// </summary>
		private void ListServerETSet()
		{
			ListETSet.Items.Clear( );
			string strFileName = m_PriviLia.Filename;
			if ( strFileName == null || strFileName == "" )
				return;
			string strErr = "";
			PriviLia.DaldaVo.DaldaVo rpt = null;
			if ( rpt == null )
			{
				try
				{
					rpt = new PriviLia.DaldaVo.DaldaVo( );    //new一个DaldaVo对象
				}
				catch ( System.Exception exc )
				{
					strErr = exc.Message;
					strErr += exc.Source;
					strErr += exc.TargetSite;
					strErr += exc.GetBaseException( );
					strErr += exc.InnerException;
					strErr += exc.StackTrace;
					strErr += exc.HelpLink;
					strErr += exc.ToString( );
				}
			}
			// If the constructor throws, rpt stays null and the list stays empty, so the exception
			// never leaves the Load handler.
			if ( rpt == null )
			{
				return;
			}

			if ( !rpt.OpenDoc( strFileName ) )
			{
				return;
			}
			PriviLia.DaldaVo.AliasSet objAliasSet = rpt.GetAliasSet();
			if ( objAliasSet != null )
				ListETSet.Items.Add( "AliasSet.AliasSet1" );
			// For example, a template with an alias set and the data sets Orders and Items lists
			// "AliasSet.AliasSet1", "ETSet.Orders", "ETSet.Items".
			for ( int iIndex = 0; iIndex < rpt.GetETSetCount( ); iIndex++ )
			{
				string strName = rpt.GetETSetName( iIndex );
				ListETSet.Items.Add( "ETSet." + strName );
			}
			// Reached only after OpenDoc succeeded, so only an opened document is closed here.
			rpt.Close( );
		}

		private void ListETSet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}


	}
}
