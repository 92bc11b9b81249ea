using System;
using System.Drawing;
using System.Windows.Forms;

namespace Analysenamespace
{
	/// <summary>
	/// Shows how far each of the 12 fifths and major thirds of a system lies from pure, in cents.
	/// </summary>
	unsafe public class Analyse : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Tabel;

		public Analyse(ref ScaleTable Scale)
		{
			InitializeComponent();
			string s = "Noot  Kwint    Afwijking   Grote terts  Afwijking\r\n";
			for (int i = 0; i < 12; i++)
			{
				s += string.Format("{0,-5} {1,-5} {2,11:+0.000;-0.000;0.000}   {3,-5} {4,15:+0.000;-0.000;0.000}\r\n",
					MainNamespace.Module.NoteNames[i],
					MainNamespace.Module.NoteNames[(i + 7) % 12], Interval(ref Scale, i, 7) - 701.955,
					MainNamespace.Module.NoteNames[(i + 4) % 12], Interval(ref Scale, i, 4) - 386.314);
			}
			Tabel.Text = s;
		}

		/// <summary>
		/// The interval in cents from note i to the note steps semitones above it.
		/// </summary>
		private static double Interval(ref ScaleTable Scale, int i, int steps)
		{
			int j = (i + steps) % 12;
			return Scale.Cents[j] - Scale.Cents[i] + (j < i ? 1200.0 : 0.0);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Tabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Tabel
			// 
			this.Tabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.Tabel.Name = "Tabel";
			this.Tabel.TabIndex = 0;
			// 
			// Analyse
			// 
			this.ClientSize = new System.Drawing.Size(440, 240);
			this.Controls.Add(this.Tabel);
			this.Name = "Analyse";
			this.Text = "Analyse";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
