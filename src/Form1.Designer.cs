namespace CalleTec
{
    partial class Form1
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ConnectButton = new System.Windows.Forms.Button();
            this.ConnectBox = new System.Windows.Forms.ComboBox();
            this.OutputList = new System.Windows.Forms.ListBox();
            this.PresensButton1 = new System.Windows.Forms.Button();
            this.HistoryBox = new System.Windows.Forms.GroupBox();
            this.AutoscrollBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OxygenBox2 = new System.Windows.Forms.TextBox();
            this.PresensButton2 = new System.Windows.Forms.Button();
            this.OxygenBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.OxygenChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ResetOxygenChartButton = new System.Windows.Forms.Button();
            this.CarbogenFLowChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PerfusionSolutionFlowChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ExtraChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ResetCarbogenFlowChartButton = new System.Windows.Forms.Button();
            this.ResetPerfusionSolutionChartButton = new System.Windows.Forms.Button();
            this.ResetExtraChartButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Console = new System.Windows.Forms.TextBox();
            this.HistoryBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OxygenChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbogenFLowChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerfusionSolutionFlowChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraChart)).BeginInit();
            this.SuspendLayout();
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(158, 19);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(75, 23);
            this.ConnectButton.TabIndex = 0;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // ConnectBox
            // 
            this.ConnectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConnectBox.FormattingEnabled = true;
            this.ConnectBox.Location = new System.Drawing.Point(12, 20);
            this.ConnectBox.Name = "ConnectBox";
            this.ConnectBox.Size = new System.Drawing.Size(140, 21);
            this.ConnectBox.TabIndex = 2;
            this.ConnectBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConnectBox_MouseClick);
            // 
            // OutputList
            // 
            this.OutputList.FormattingEnabled = true;
            this.OutputList.Location = new System.Drawing.Point(13, 23);
            this.OutputList.Name = "OutputList";
            this.OutputList.Size = new System.Drawing.Size(220, 160);
            this.OutputList.TabIndex = 3;
            // 
            // PresensButton1
            // 
            this.PresensButton1.Location = new System.Drawing.Point(6, 26);
            this.PresensButton1.Name = "PresensButton1";
            this.PresensButton1.Size = new System.Drawing.Size(75, 23);
            this.PresensButton1.TabIndex = 5;
            this.PresensButton1.Text = "Capture 1";
            this.PresensButton1.UseVisualStyleBackColor = true;
            this.PresensButton1.Click += new System.EventHandler(this.PresensButton_Click1);
            // 
            // HistoryBox
            // 
            this.HistoryBox.Controls.Add(this.Console);
            this.HistoryBox.Controls.Add(this.AutoscrollBox);
            this.HistoryBox.Controls.Add(this.OutputList);
            this.HistoryBox.Location = new System.Drawing.Point(3, 254);
            this.HistoryBox.Name = "HistoryBox";
            this.HistoryBox.Size = new System.Drawing.Size(239, 221);
            this.HistoryBox.TabIndex = 6;
            this.HistoryBox.TabStop = false;
            this.HistoryBox.Text = "Log";
            // 
            // AutoscrollBox
            // 
            this.AutoscrollBox.AutoSize = true;
            this.AutoscrollBox.Checked = true;
            this.AutoscrollBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoscrollBox.Location = new System.Drawing.Point(166, 198);
            this.AutoscrollBox.Name = "AutoscrollBox";
            this.AutoscrollBox.Size = new System.Drawing.Size(72, 17);
            this.AutoscrollBox.TabIndex = 4;
            this.AutoscrollBox.Text = "Autoscroll";
            this.AutoscrollBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OxygenBox2);
            this.groupBox1.Controls.Add(this.PresensButton2);
            this.groupBox1.Controls.Add(this.OxygenBox1);
            this.groupBox1.Controls.Add(this.PresensButton1);
            this.groupBox1.Location = new System.Drawing.Point(3, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 85);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Presens oxygen data";
            // 
            // OxygenBox2
            // 
            this.OxygenBox2.Location = new System.Drawing.Point(85, 55);
            this.OxygenBox2.Name = "OxygenBox2";
            this.OxygenBox2.ReadOnly = true;
            this.OxygenBox2.Size = new System.Drawing.Size(148, 20);
            this.OxygenBox2.TabIndex = 8;
            // 
            // PresensButton2
            // 
            this.PresensButton2.Location = new System.Drawing.Point(6, 55);
            this.PresensButton2.Name = "PresensButton2";
            this.PresensButton2.Size = new System.Drawing.Size(75, 23);
            this.PresensButton2.TabIndex = 7;
            this.PresensButton2.Text = "Capture 2";
            this.PresensButton2.UseVisualStyleBackColor = true;
            this.PresensButton2.Click += new System.EventHandler(this.PresensButton_Click2);
            // 
            // OxygenBox1
            // 
            this.OxygenBox1.Location = new System.Drawing.Point(85, 29);
            this.OxygenBox1.Name = "OxygenBox1";
            this.OxygenBox1.ReadOnly = true;
            this.OxygenBox1.Size = new System.Drawing.Size(148, 20);
            this.OxygenBox1.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ConnectBox);
            this.groupBox2.Controls.Add(this.ConnectButton);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 51);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Connect hardware";
            // 
            // OxygenChart
            // 
            this.OxygenChart.BackColor = System.Drawing.Color.Transparent;
            this.OxygenChart.BorderlineColor = System.Drawing.Color.Silver;
            this.OxygenChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.OxygenChart.ChartAreas.Add(chartArea1);
            legend1.AutoFitMinFontSize = 5;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend1.Name = "Legend1";
            this.OxygenChart.Legends.Add(legend1);
            this.OxygenChart.Location = new System.Drawing.Point(246, 5);
            this.OxygenChart.Name = "OxygenChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "Arterial";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Blue;
            series2.Legend = "Legend1";
            series2.Name = "Venous";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            this.OxygenChart.Series.Add(series1);
            this.OxygenChart.Series.Add(series2);
            this.OxygenChart.Size = new System.Drawing.Size(396, 231);
            this.OxygenChart.TabIndex = 8;
            this.OxygenChart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "OxyenChartTitle";
            title1.Text = "Dissolved oxygen";
            this.OxygenChart.Titles.Add(title1);
            this.OxygenChart.Click += new System.EventHandler(this.OxygenChart_Click);
            // 
            // ResetOxygenChartButton
            // 
            this.ResetOxygenChartButton.Location = new System.Drawing.Point(247, 212);
            this.ResetOxygenChartButton.Name = "ResetOxygenChartButton";
            this.ResetOxygenChartButton.Size = new System.Drawing.Size(71, 23);
            this.ResetOxygenChartButton.TabIndex = 12;
            this.ResetOxygenChartButton.Text = "Reset chart";
            this.ResetOxygenChartButton.UseVisualStyleBackColor = true;
            this.ResetOxygenChartButton.Click += new System.EventHandler(this.ResetOxygenChartButton_Click);
            // 
            // CarbogenFLowChart
            // 
            this.CarbogenFLowChart.BackColor = System.Drawing.Color.Transparent;
            this.CarbogenFLowChart.BorderlineColor = System.Drawing.Color.Silver;
            this.CarbogenFLowChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "ChartArea1";
            this.CarbogenFLowChart.ChartAreas.Add(chartArea2);
            legend2.BackColor = System.Drawing.Color.Transparent;
            legend2.Enabled = false;
            legend2.Name = "Legend1";
            this.CarbogenFLowChart.Legends.Add(legend2);
            this.CarbogenFLowChart.Location = new System.Drawing.Point(647, 5);
            this.CarbogenFLowChart.Name = "CarbogenFLowChart";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "Carbogen\\nflow";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            this.CarbogenFLowChart.Series.Add(series3);
            this.CarbogenFLowChart.Size = new System.Drawing.Size(396, 231);
            this.CarbogenFLowChart.TabIndex = 13;
            this.CarbogenFLowChart.Text = "chart2";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "CarbogenFlowTitle";
            title2.Text = "Carbogen flow";
            this.CarbogenFLowChart.Titles.Add(title2);
            this.CarbogenFLowChart.Click += new System.EventHandler(this.CarbogenFlowChart_Click);
            // 
            // PerfusionSolutionFlowChart
            // 
            this.PerfusionSolutionFlowChart.BackColor = System.Drawing.Color.Transparent;
            this.PerfusionSolutionFlowChart.BorderlineColor = System.Drawing.Color.Silver;
            this.PerfusionSolutionFlowChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.Name = "ChartArea1";
            this.PerfusionSolutionFlowChart.ChartAreas.Add(chartArea3);
            legend3.BackColor = System.Drawing.Color.Transparent;
            legend3.Enabled = false;
            legend3.Name = "Legend1";
            this.PerfusionSolutionFlowChart.Legends.Add(legend3);
            this.PerfusionSolutionFlowChart.Location = new System.Drawing.Point(246, 242);
            this.PerfusionSolutionFlowChart.Name = "PerfusionSolutionFlowChart";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            this.PerfusionSolutionFlowChart.Series.Add(series4);
            this.PerfusionSolutionFlowChart.Size = new System.Drawing.Size(396, 231);
            this.PerfusionSolutionFlowChart.TabIndex = 14;
            this.PerfusionSolutionFlowChart.Text = "chart1";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "Title1";
            title3.Text = "Perfusion solution flow";
            this.PerfusionSolutionFlowChart.Titles.Add(title3);
            this.PerfusionSolutionFlowChart.Click += new System.EventHandler(this.PerfusionSolutionFlowChart_Click);
            // 
            // ExtraChart
            // 
            this.ExtraChart.BackColor = System.Drawing.Color.Transparent;
            this.ExtraChart.BorderlineColor = System.Drawing.Color.Silver;
            this.ExtraChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Silver;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea4.BackColor = System.Drawing.Color.Transparent;
            chartArea4.Name = "ChartArea1";
            this.ExtraChart.ChartAreas.Add(chartArea4);
            legend4.BackColor = System.Drawing.Color.Transparent;
            legend4.Enabled = false;
            legend4.Name = "Legend1";
            this.ExtraChart.Legends.Add(legend4);
            this.ExtraChart.Location = new System.Drawing.Point(647, 242);
            this.ExtraChart.Name = "ExtraChart";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            this.ExtraChart.Series.Add(series5);
            this.ExtraChart.Size = new System.Drawing.Size(396, 231);
            this.ExtraChart.TabIndex = 15;
            this.ExtraChart.Text = "chart3";
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.Name = "Title1";
            title4.Text = "Extra (debug)";
            this.ExtraChart.Titles.Add(title4);
            this.ExtraChart.Click += new System.EventHandler(this.ExtraChart_Click);
            // 
            // ResetCarbogenFlowChartButton
            // 
            this.ResetCarbogenFlowChartButton.Location = new System.Drawing.Point(648, 212);
            this.ResetCarbogenFlowChartButton.Name = "ResetCarbogenFlowChartButton";
            this.ResetCarbogenFlowChartButton.Size = new System.Drawing.Size(72, 23);
            this.ResetCarbogenFlowChartButton.TabIndex = 16;
            this.ResetCarbogenFlowChartButton.Text = "Reset chart";
            this.ResetCarbogenFlowChartButton.UseVisualStyleBackColor = true;
            this.ResetCarbogenFlowChartButton.Click += new System.EventHandler(this.CarbogenFlowChartButton_Click);
            // 
            // ResetPerfusionSolutionChartButton
            // 
            this.ResetPerfusionSolutionChartButton.Location = new System.Drawing.Point(247, 449);
            this.ResetPerfusionSolutionChartButton.Name = "ResetPerfusionSolutionChartButton";
            this.ResetPerfusionSolutionChartButton.Size = new System.Drawing.Size(72, 23);
            this.ResetPerfusionSolutionChartButton.TabIndex = 17;
            this.ResetPerfusionSolutionChartButton.Text = "Reset chart";
            this.ResetPerfusionSolutionChartButton.UseVisualStyleBackColor = true;
            this.ResetPerfusionSolutionChartButton.Click += new System.EventHandler(this.ResetPerfusionSolutionChartButton_Click);
            // 
            // ResetExtraChartButton
            // 
            this.ResetExtraChartButton.Location = new System.Drawing.Point(648, 449);
            this.ResetExtraChartButton.Name = "ResetExtraChartButton";
            this.ResetExtraChartButton.Size = new System.Drawing.Size(72, 23);
            this.ResetExtraChartButton.TabIndex = 18;
            this.ResetExtraChartButton.Text = "Reset chart";
            this.ResetExtraChartButton.UseVisualStyleBackColor = true;
            this.ResetExtraChartButton.Click += new System.EventHandler(this.ResetExtraChartButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(3, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(239, 100);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Desired oxygen level";
            // 
            // Console
            // 
            this.Console.Enabled = false;
            this.Console.Location = new System.Drawing.Point(12, 192);
            this.Console.Name = "Console";
            this.Console.Size = new System.Drawing.Size(148, 20);
            this.Console.TabIndex = 5;
            this.Console.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Console_KeyDown);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 477);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ResetExtraChartButton);
            this.Controls.Add(this.ResetPerfusionSolutionChartButton);
            this.Controls.Add(this.ResetCarbogenFlowChartButton);
            this.Controls.Add(this.ExtraChart);
            this.Controls.Add(this.PerfusionSolutionFlowChart);
            this.Controls.Add(this.CarbogenFLowChart);
            this.Controls.Add(this.ResetOxygenChartButton);
            this.Controls.Add(this.OxygenChart);
            this.Controls.Add(this.HistoryBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.HistoryBox.ResumeLayout(false);
            this.HistoryBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OxygenChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbogenFLowChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerfusionSolutionFlowChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraChart)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.ComboBox ConnectBox;
        private System.Windows.Forms.ListBox OutputList;
        private System.Windows.Forms.Button PresensButton1;
        private System.Windows.Forms.GroupBox HistoryBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox AutoscrollBox;
        private System.Windows.Forms.TextBox OxygenBox1;
        private System.Windows.Forms.Button PresensButton2;
        private System.Windows.Forms.TextBox OxygenBox2;
        private System.Windows.Forms.DataVisualization.Charting.Chart OxygenChart;
        private System.Windows.Forms.Button ResetOxygenChartButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart CarbogenFLowChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart PerfusionSolutionFlowChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart ExtraChart;
        private System.Windows.Forms.Button ResetCarbogenFlowChartButton;
        private System.Windows.Forms.Button ResetPerfusionSolutionChartButton;
        private System.Windows.Forms.Button ResetExtraChartButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox Console;
    }
}
