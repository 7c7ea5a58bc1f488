/*
 * Lets the user compile every terrain map into one binary file plus an index, with progress bars
 * showing the work. The form loads the terrain data when it opens. Clicking Compile starts the
 * terrain progress bar, whose DoWork handler does the work. That work has two passes: it compiles
 * each map into a Terrain, then writes the results to transitions.bin and records their locations
 * in transitions.idx. Completed then switches the button to "Close" and runs
 * Client.Instance.CheckCompile.
 */
using System;
using System.Collections.Generic;
using Genesis.Data;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    public class CompileTransition : BaseForm
    {
        private delegate void CompleteHandler();
        /// <summary>
        /// Cached so that Completed can pass itself to Invoke without building a new delegate on
        /// each call.
        /// </summary>
        private CompleteHandler completed = null;

        private TerrainMap currentCompile;
        private Terrains terrainData;

        private IContainer components = null;
        private KryptonButton compileButton;
        private KryptonLabel label1;
        private KryptonLabel label2;
        private ThreadProgressBar terrainProgress;
        private ThreadProgressBar overallProgress;
        private KryptonButton button1;


        public CompileTransition()
        {
            InitializeComponent();
        }


        /// <summary>
        /// If this is called off the form's thread, it re-enters itself through Invoke so the
        /// control updates below run on the UI thread.
        /// </summary>
        public void Completed()
        {
            if (InvokeRequired)
            {
                if (completed == null) completed = new CompleteHandler(Completed);
                Invoke(completed);
            }
            else
            {
                // After this text change, the next click goes to the Close branch of
                // compileButton_Click.
                compileButton.Text = "Close";
                compileButton.Enabled = true;

                // Force the progress bar animations to complete
                terrainProgress.ReportCompleted();
                overallProgress.ReportCompleted();

                Client.Instance.CheckCompile();
            }
        }

        private void compileButton_Click(object sender, EventArgs e)
        {
            // The button's text is its only state: "Compile" starts the work, and any other text
            // closes the form.
            if (compileButton.Text == "Compile")
            {
                // Disabling both buttons stops a second run or a cancel while DoWork is running.
                button1.Enabled = false;
                compileButton.Enabled = false;
                terrainProgress.Start();
            }
            else
            {
                Close();
            }
        }

        private bool terrainProgress_DoWork()
        {
            List<Terrain> compileList = new List<Terrain>();

            // Loop for all terrain compiles
            int total = terrainData.TerrainList.Length * 2;

            int overall = 0;

            // Compile all terrains
            for (int i = 0; i < terrainData.TerrainList.Length; i++)
            {
                overallProgress.ReportProgress(overall, total);
                currentCompile = terrainData.TerrainList[i];
                Terrain td = currentCompile.Compile(terrainProgress);
                compileList.Add(td);

                overall++;
            }

            string fileName = Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin");
            string indexName = Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx");

            Manager.DeleteFile(fileName);
            Manager.DeleteFile(indexName);

            FileStream fileChunk = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Write);
            FileStream fileIndex = new FileStream(indexName, FileMode.Create, FileAccess.Write, FileShare.Write);
            BinaryWriter writerChunk = new BinaryWriter(fileChunk);
            BinaryWriter writerIndex = new BinaryWriter(fileIndex);

            try
            {
                for (int x = 0; x < terrainData.TerrainList.Length; x++)
                {
                    overallProgress.ReportProgress(overall, total);

                    Terrain td = compileList[x];

                    if (td != null)
                    {
                        // Each index record is two ints, the start offset and the byte length. A
                        // null terrain gets no record, so a record's position in the index can
                        // differ from its terrain's position in the list.
                        int startPosition = (int)fileChunk.Position;
                        writerIndex.Write(startPosition);
                        td.Write(writerChunk);
                        // The length is the stream length after the write minus the start offset.
                        writerIndex.Write((int)(fileChunk.Length - startPosition));
                    }

                    overall++;
                }
            }
            finally
            {
                // The writers and streams are closed even if a Write throws.
                writerChunk.Close();
                writerIndex.Close();

                fileChunk.Close();
                fileIndex.Close();
            }

            // This runs only after both files are closed.
            Completed();
            return false;
        }


        private void CompileTransition_Load(object sender, EventArgs e)
        {
            // Apply the default button style
            Config.UseDefaultStyle(this);

            // DoWork reads terrainData, so this load has to happen before Compile is clicked.
            terrainData = Terrains.Load(Manager.G2DB);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompileTransition));
            this.compileButton = new KryptonButton();
            this.label1 = new KryptonLabel();
            this.label2 = new KryptonLabel();
            this.terrainProgress = new ThreadProgressBar();
            this.overallProgress = new ThreadProgressBar();
            this.button1 = new KryptonButton();
            this.SuspendLayout();
            // 
            // compileButton
            // 
            this.compileButton.ButtonStyle = ButtonStyle.Standalone;
            this.compileButton.Location = new Point(314, 69);
            this.compileButton.Name = "compileButton";
            this.compileButton.PaletteMode = PaletteMode.Global;
            this.compileButton.Size = new Size(118, 26);
            this.compileButton.TabIndex = 1;
            this.compileButton.Text = "Compile";
            this.compileButton.Values.ExtraText = "";
            this.compileButton.Values.Image = null;
            this.compileButton.Values.ImageStates.ImageCheckedNormal = null;
            this.compileButton.Values.ImageStates.ImageCheckedPressed = null;
            this.compileButton.Values.ImageStates.ImageCheckedTracking = null;
            this.compileButton.Values.Text = "Compile";
            this.compileButton.Click += new EventHandler(this.compileButton_Click);
            // 
            // label1
            // 
            this.label1.LabelStyle = LabelStyle.BoldControl;
            this.label1.Location = new Point(1, 17);
            this.label1.Name = "label1";
            this.label1.PaletteMode = PaletteMode.Global;
            this.label1.Size = new Size(99, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Terrain Progress";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Terrain Progress";
            // 
            // label2
            // 
            this.label2.LabelStyle = LabelStyle.BoldControl;
            this.label2.Location = new Point(1, 45);
            this.label2.Name = "label2";
            this.label2.PaletteMode = PaletteMode.Global;
            this.label2.Size = new Size(99, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Overall Progress";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Overall Progress";
            // 
            // terrainProgress
            // 
            this.terrainProgress.Location = new Point(106, 13);
            this.terrainProgress.Name = "terrainProgress";
            this.terrainProgress.ShowPercent = true;
            this.terrainProgress.Size = new Size(326, 22);
            this.terrainProgress.TabIndex = 6;
            this.terrainProgress.DoWork += new ThreadProgressBar.ProgressEventHandler(this.terrainProgress_DoWork);
            // 
            // overallProgress
            // 
            this.overallProgress.Location = new Point(106, 41);
            this.overallProgress.Name = "overallProgress";
            this.overallProgress.ShowPercent = true;
            this.overallProgress.Size = new Size(326, 22);
            this.overallProgress.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.ButtonStyle = ButtonStyle.Standalone;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(233, 69);
            this.button1.Name = "button1";
            this.button1.PaletteMode = PaletteMode.Global;
            this.button1.Size = new Size(75, 26);
            this.button1.TabIndex = 8;
            this.button1.Text = "Cancel";
            this.button1.Values.ExtraText = "";
            this.button1.Values.Image = null;
            this.button1.Values.ImageStates.ImageCheckedNormal = null;
            this.button1.Values.ImageStates.ImageCheckedPressed = null;
            this.button1.Values.ImageStates.ImageCheckedTracking = null;
            this.button1.Values.Text = "Cancel";
            // 
            // CompileTransition
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 98);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.overallProgress);
            this.Controls.Add(this.terrainProgress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.compileButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "CompileTransition";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Compile Transition";
            this.Load += new EventHandler(this.CompileTransition_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
