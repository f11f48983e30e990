/*
 * Declares delegate types for handing over cast, crew, episode, similar-show and soundtrack lists
 * and control heights, plus a rectangle struct for native interop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PelbeRix;
using System.Runtime.InteropServices;
using JALRATO;


public delegate void FillCast(List<string> name, List<string> role);
public delegate void FillCrew(List<string> name, List<string> role);
public delegate void FillEpisodes(List<Season> Seasons, List<Episode> Special);
public delegate void FillSimilarShowsList(List<string> shows);
public delegate void FillOSTList(List<Album> albums);
public delegate void SetFlowLayoutPanelPrefdHeight(FlowLayoutPanel listView);
public delegate void SetListViewPrefdHeight(ListView listView);
delegate void UpdateControlHeight();

namespace JALRATO
{
    /// <summary>
    /// Sequential layout keeps left, top, right and bottom in declared order for marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct  RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
