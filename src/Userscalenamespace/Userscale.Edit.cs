using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Userscalenamespace
{
	unsafe public partial class Userscale
	{
		/// <summary>
		/// Starts with C as the note to move and as the reference. Initing stays set until the first
		/// paint has put the system that the caller handed over into the controls.
		/// </summary>
		private void MyInit()
		{
			Initing = true;
			RefKey = 0;
			ModKey = 0;
			radioC.Checked = true;
		}

		/// <summary>
		/// Multiplies the frequency of note ModKey by ratio.
		/// </summary>
		private void Modify(double ratio)
		{
			Freqs.Ratio[ModKey] *= ratio;
			IsDirty = true;
			Invalidate();
		}

		/// <summary>
		/// The note's interval above C, in cents.
		/// </summary>
		private double Cents(int note)
		{
			return 1200.0 * Math.Log(Freqs.Ratio[note] / Freqs.Ratio[0], 2.0);
		}

		/// <summary>
		/// The note's interval above the reference note, in cents, from 0 up to an octave.
		/// </summary>
		private double CentsAboveRef(int note)
		{
			return (Cents(note) - Cents(RefKey) + 1200.0) % 1200.0;
		}

		private void Userscale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Label[] labels = { labelC, labelCs, labelD, labelDs, labelE, labelF, labelFs, labelG, labelGs, labelA, labelAs, labelH };

			if (Initing)
			{
				Text = "Systeem editor - " + sSysteemName.Text;
				PathName.Text = sPathName.Text;
				Description.Text = sDescription.Text;
				Save.Enabled = sPathName.Text != "";
				Initing = false;
			}
			// The reference note is marked with a star.
			for (int i = 0; i < 12; i++)
				labels[i].Text = string.Format("{0}{1}  {2:0.000}", i == RefKey ? "* " : "", Names.Note[i], CentsAboveRef(i));
		}

		private void Description_TextChanged(object sender, System.EventArgs e)
		{
			if (Initing) return;
			sDescription.Text = Description.Text;
			IsDirty = true;
		}

		/// <summary>
		/// A new system in equal temperament, not yet saved.
		/// </summary>
		private void Nieuw_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < 12; i++)
				Freqs.Ratio[i] = Math.Pow(2.0, i / 12.0);
			sSysteemName.Text = "Nieuw";
			sPathName.Text = "";
			sDescription.Text = "Gelijkzwevende stemming";
			IsDirty = true;
			Initing = true;
			Invalidate();
		}

		private void Save_Click(object sender, System.EventArgs e)
		{
			ScaleTable t = new ScaleTable();

			for (int i = 0; i < 12; i++)
				t.Cents[i] = Cents(i);
			MainNamespace.Module.WriteScala(Scala, sPathName.Text, sDescription.Text, t.Cents);
			IsDirty = false;
			NeedUpdate = true;
		}

		private void SaveAs_Click(object sender, System.EventArgs e)
		{
			if (SaveSysteem.ShowDialog() != DialogResult.OK) return;
			sPathName.Text = SaveSysteem.FileName;
			sSysteemName.Text = Path.GetFileNameWithoutExtension(SaveSysteem.FileName);
			Save_Click(sender, e);
			Initing = true;
			Invalidate();
		}

		/// <summary>
		/// Unsaved changes: Ja saves, Nee drops them, Annuleren keeps the editor open.
		/// </summary>
		private void Userscale_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!IsDirty) return;
			switch (MessageBox.Show("Het systeem is gewijzigd. Opslaan?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					if (sPathName.Text != "")
						Save_Click(sender, e);
					else
						SaveAs_Click(sender, e);
					e.Cancel = IsDirty;
					break;
				case DialogResult.Cancel:
					e.Cancel = true;
					break;
			}
		}

		private void Print_Click(object sender, System.EventArgs e)
		{
			if (printDialog1.ShowDialog() != DialogResult.OK) return;
			if (pagesettings != null)
				printDocument1.DefaultPageSettings = pagesettings;
			printDocument1.Print();
		}

		/// <summary>
		/// One page: the name, the description, and per note its name, its cents above C and its
		/// cents above the reference note.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Font font = new Font(FontFamily.GenericMonospace, 11);
			string s = sSysteemName.Text + "\n" + sDescription.Text + "\n\nNoot      Cent    Cent boven " + Names.Note[RefKey] + "\n";

			for (int i = 0; i < 12; i++)
				s += string.Format("{0,-5} {1,9:0.000} {2,9:0.000}\n", Names.Note[i], Cents(i), CentsAboveRef(i));
			e.Graphics.DrawString(s, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
			font.Dispose();
		}
	}
}
