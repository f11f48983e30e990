/*
 * Two delegate signatures: one takes a RichTextBox and a width, one a string.
 */
using System.Windows.Forms;
using PelbeRix;

public delegate void SetDescBoxPrefdHeight(RichTextBox textbox, int width);

public delegate void SetScoreLabelRating(string text);
