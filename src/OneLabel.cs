/*
 * Plain pair of strings, Text and Tag, both starting empty rather than null.
 */
using UnityEngine;

public class OneLabel
{
	public string Text = string.Empty;
	public string Tag = string.Empty;
}
