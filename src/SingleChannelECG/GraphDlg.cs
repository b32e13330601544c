/*
 * A form that shows a waveform on a ZedGraph chart and lets the user pick one of three vertical
 * scales. The constructor builds the chart in code inside panel1: two empty curves (blue, then
 * dark violet), mV against seconds, a 5-second X range and a pink grid. It then checks the radio
 * button that matches the parent's current scale. Radio clicks and the Close button only call back
 * into the parent, and callers reach the chart through GetZedGraph. Resizing panel1 resizes the
 * chart to match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

namespace SingleChannelECG
{
    public class GraphDlg : System.Windows.Forms.Form
    {
    	/// <summary>
    	/// Owning form; every scale change and the close request are forwarded to it, and the
    	/// constructor asks it for the initial scale.
    	/// </summary>
    	private SingleChannelECG mParent = null;
        private ZedGraphControl Z = null;

        /// <summary>
        /// The two curves added in the constructor are at index 0 (blue) and 1 (dark violet) of
        /// this control's GraphPane.
        /// </summary>
        public ZedGraphControl GetZedGraph()
        {
            return Z;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton Graph4;
        public System.Windows.Forms.RadioButton Graph10;
        public System.Windows.Forms.RadioButton Graph20;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button PacAuto;

        public GraphDlg(SingleChannelECG parent)
        {
        	mParent = parent;
        	
        	// Must run first: panel1 and the radio buttons used below are created here.
        	InitializeComponent();
            FormControlEx.ControlEx.UpdateFormIcon(this);

            #region Code to create, initialize, and layout the ZedGraphControl Z
            // The chart is created in code rather than by the designer, so panel1_Resize tests it
            // for null in case the panel resizes before this assignment.
            Z = new ZedGraphControl();
            panel1.Controls.Add(Z);
            // Sized once here; after that panel1_Resize keeps it matched to the panel.
            Z.Size = panel1.Size;

            Z.ScrollGrace = 0;
            Z.ScrollMaxX = 0;
            Z.ScrollMaxY = 0;
            Z.ScrollMaxY2 = 0;
            Z.ScrollMinX = 0;
            Z.ScrollMinY = 0;
            Z.ScrollMinY2 = 0;

            GraphPane myPane = Z.GraphPane;
            myPane.AddCurve("", new PointPairList(), Color.Blue, SymbolType.None);
            myPane.AddCurve("", new PointPairList(), Color.DarkViolet, SymbolType.None);
            myPane.Title.Text = "Output";
            myPane.YAxis.Title.Text = "mV";
            myPane.XAxis.Title.Text = "Time (s)";

            // With a 5 s range, MajorStep 1 and MinorStep 0.2 give 5 major and 25 minor divisions.
            double init_time = 5;
            Z.GraphPane.XAxis.Scale.Max = init_time;
            Z.GraphPane.XAxis.Scale.MajorStep = 1;

            Z.GraphPane.XAxis.Scale.MinorStep = 0.2;

            Z.GraphPane.XAxis.MinorGrid.IsVisible = true;
            Z.GraphPane.XAxis.MinorGrid.DashOff = 1;
            Z.GraphPane.XAxis.MinorGrid.DashOn = 5;
            Z.GraphPane.XAxis.MinorGrid.Color = Color.Pink;

            Z.GraphPane.XAxis.MajorGrid.IsVisible = true;
            Z.GraphPane.XAxis.MajorGrid.DashOff = 0;
            Z.GraphPane.XAxis.MajorGrid.DashOn = 10;
            Z.GraphPane.XAxis.MajorGrid.Color = Color.Pink;
           
            // The designer checks Graph10 by default; checking any button here clears the others
            // in the group box. Setting Checked in code raises no Click, so the parent is not
            // called back.
            if( parent.Graph20Checked() )
            	Graph20.Checked = true;
            else if( parent.Graph10Checked() )
            	Graph10.Checked = true;
            else
            	Graph4.Checked = true;
            	
            #endregion
        }
        /// <summary>
        /// Shared Click handler for all three buttons. It tests which button is checked, in the
        /// order 20, 10, 4, and ignores the sender. If none is checked, nothing is called.
        /// </summary>
        private void UpdateGraphScale(Object O, EventArgs e)
        {
            if (Graph20.Checked)
            {   //set time mScale to 20mm/mV
                mParent.Graph20ValueChanged();
            }
            else if (Graph10.Checked)
            {	//set time mScale to 10mm/mV
            	mParent.Graph10ValueChanged();
            }
            else if (Graph4.Checked)
            {   //set time mScale to 4mm/mV
                mParent.Graph4ValueChanged();
            }	
        }

        /// <summary>
        /// panel1 is anchored on all four sides, so it grows with the form and the chart follows it
        /// here.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            if (Z != null)
            {
                System.Drawing.Size size1 = new System.Drawing.Size();
                size1.Width = panel1.Width;
                size1.Height = panel1.Height;
                Z.Size = size1;
            }

        }

        private void PacAuto_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the way to close it, and closing is
            // left to the parent.
            mParent.CloseWaveDlg();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Graph4 = new System.Windows.Forms.RadioButton();
            this.Graph10 = new System.Windows.Forms.RadioButton();
            this.Graph20 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PacAuto = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.Graph4);
            this.groupBox1.Controls.Add(this.Graph10);
            this.groupBox1.Controls.Add(this.Graph20);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBox1.Location = new System.Drawing.Point(976, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(119, 142);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display";
            // 
            // Graph4
            // 
            this.Graph4.AutoSize = true;
            this.Graph4.Font = new System.Drawing.Font("Arial", 12F);
            this.Graph4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Graph4.Location = new System.Drawing.Point(6, 105);
            this.Graph4.Name = "Graph4";
            this.Graph4.Size = new System.Drawing.Size(89, 22);
            this.Graph4.TabIndex = 1;
            this.Graph4.Text = "5mm/mV";
            this.Graph4.UseVisualStyleBackColor = true;
            this.Graph4.Click += new System.EventHandler(this.UpdateGraphScale);
            // 
            // Graph10
            // 
            this.Graph10.AutoSize = true;
            this.Graph10.Checked = true;
            this.Graph10.Font = new System.Drawing.Font("Arial", 12F);
            this.Graph10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Graph10.Location = new System.Drawing.Point(6, 67);
            this.Graph10.Name = "Graph10";
            this.Graph10.Size = new System.Drawing.Size(98, 22);
            this.Graph10.TabIndex = 2;
            this.Graph10.TabStop = true;
            this.Graph10.Text = "10mm/mV";
            this.Graph10.UseVisualStyleBackColor = true;
            this.Graph10.Click += new System.EventHandler(this.UpdateGraphScale);
            // 
            // Graph20
            // 
            this.Graph20.AutoSize = true;
            this.Graph20.Font = new System.Drawing.Font("Arial", 12F);
            this.Graph20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Graph20.Location = new System.Drawing.Point(6, 25);
            this.Graph20.Name = "Graph20";
            this.Graph20.Size = new System.Drawing.Size(98, 22);
            this.Graph20.TabIndex = 3;
            this.Graph20.Text = "20mm/mV";
            this.Graph20.UseVisualStyleBackColor = true;
            this.Graph20.Click += new System.EventHandler(this.UpdateGraphScale);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(958, 287);
            this.panel1.TabIndex = 34;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // PacAuto
            // 
            this.PacAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PacAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.PacAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PacAuto.Location = new System.Drawing.Point(982, 265);
            this.PacAuto.Name = "PacAuto";
            this.PacAuto.Size = new System.Drawing.Size(113, 34);
            this.PacAuto.TabIndex = 35;
            this.PacAuto.Text = "Close";
            this.PacAuto.UseVisualStyleBackColor = true;
            this.PacAuto.Click += new System.EventHandler(this.PacAuto_Click);
            // 
            // GraphDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 311);
            this.ControlBox = false;
            this.Controls.Add(this.PacAuto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Waveform Dialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
    
}
