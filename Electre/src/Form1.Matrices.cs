/*
 * Shared state for the Excel exports, which read x by x cells of each matrix, indexed from zero to
 * x minus one.
 */
using System.CodeDom;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;
using Microsoft.CSharp.RuntimeBinder;
using Point = System.Drawing.Point;

namespace topsis3
{
	public partial class Form1 : Form
	{
		public int x;

		private double[,] concordance;

		private double[,] discordance;
	}
}
