using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Media;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;


namespace PelbeRix
{
    /// <summary>
    /// Static helpers that read a season and episode, or an air date, out of a downloaded file or
    /// torrent name.
    /// </summary>
    public class TorrentsFunctions
    {
        /// <summary>
        /// One name-matching rule. FindSeasEp reads the named groups "s" and "e" from RE. Notes
        /// holds sample names the rule is meant to catch.
        /// </summary>
        public class TorrentnameProcessorRE {
            public bool Enabled;
            public string RE, Notes;
            public TorrentnameProcessorRE(bool enabled, string re, string notes) {
                Enabled = enabled; RE = re; Notes = notes;
            }
        }
        /// <summary>
        /// Rule order only breaks ties. FindSeasEp keeps the match that starts earliest, and on an
        /// equal start the earlier rule wins.
        /// </summary>
        public class FNPRegexList : List<TorrentnameProcessorRE> {}

        /// <summary>
        /// Turns dots into spaces and removes the show name, so digits in the name are not read as
        /// a season or episode. When the hint is null or empty, it returns the dot-free text.
        /// </summary>
        public static string SEFinderSimplifyTorrentname(string fulltext, string showNameHint) {
            fulltext = fulltext.Replace(".", " ");
            if((showNameHint == null) || string.IsNullOrEmpty(showNameHint)) return fulltext;

            bool isnumericShowName = Regex.Match(showNameHint, @"^[0-9]+$").Success;

            // The search is case-sensitive and runs after dots became spaces, so the hint is only
            // cut when the text begins with it exactly.
            int pos = fulltext.IndexOf(showNameHint);
            // E.g. text "Lost 1x05" with hint "Lost" gives " 1x05".
            if(pos==0) { fulltext = fulltext.Remove(0, showNameHint.Length); return fulltext; }

            // An all-digit hint that is not at the start leaves the text as it is.
            if(isnumericShowName) return fulltext;
            // Each run of three or more digits in the hint is removed where it stands as a whole
            // word, along with one separator before it. E.g. text "The Show 1883 S01E02" with hint
            // "Show 1883" loses " 1883" and becomes "The Show S01E02".
            foreach(Match m in Regex.Matches(showNameHint, @"(?:^|[^a-z]|\b)([0-9]{3,})")) {
                if(m.Groups.Count>1) {
                    string n = m.Groups[1].Value;
                    // n holds only digits, so it needs no escaping inside the pattern.
                    fulltext = Regex.Replace(fulltext, @"(^|\W)" + n + @"\b", "");
                }
            }
            return fulltext;
        }

        /// <summary>
        /// Runs every enabled rule and keeps the one whose number groups start earliest. si is the
        /// show-name hint and may be null. Returns true if either number was found; a number that
        /// was not found stays -1.
        /// </summary>
        public static bool FindSeasEp(string fulltext, out int seas, out int ep, string si) {
            // The rule list is rebuilt on every call.
            TorrentsFunctions.FNPRegexList FNPList = TorrentsFunctions.DefaultFNPList();

            string showNameHint = (si != null) ? si : "";

            seas = ep = -1;
            fulltext = TorrentsFunctions.SEFinderSimplifyTorrentname(fulltext, showNameHint);
            // Names longer than 256 characters after simplifying are rejected, with both numbers
            // left at -1.
            if(fulltext.Length > 256) return false; //на всякий пожарный
            // Starting at the text length lets the first match anywhere be accepted. The length is
            // taken before the trailing space is added.
            int smind = fulltext.Length;
            // The trailing space lets rules that end in [^a-z] match a number at the very end of
            // the name: "show 3x23" becomes "show 3x23 ".
            fulltext = fulltext.ToLower() + " ";

            foreach(TorrentsFunctions.TorrentnameProcessorRE tre in FNPList) if(tre.Enabled) {
                try {
                    Match m = Regex.Match(fulltext, tre.RE, RegexOptions.IgnoreCase);
                    if(m.Success) {
                        int FrontPartLen = 0;
                        // Whichever group comes first counts, because the last rule puts the
                        // episode before the season.
                        int minind = Math.Min(m.Groups["s"].Index, m.Groups["e"].Index)-FrontPartLen;
                        // Only a strictly earlier match replaces the current one, so ties keep the
                        // earlier rule.
                        if(minind>=smind) continue;
                        // The groups hold only digits, so TryParse fails only on an empty group or
                        // a value above Int32.MaxValue. In that case the number becomes -1.
                        if(!Int32.TryParse(m.Groups["s"].ToString(), out seas)) seas = -1;
                        if(!Int32.TryParse(m.Groups["e"].ToString(), out ep)) ep = -1;
                        smind = minind;
                    }
                } catch(FormatException) {}
            }
            return (seas!=-1)||(ep!=-1);
        }

        public static FNPRegexList DefaultFNPList() { FNPRegexList LResult;
            LResult = new FNPRegexList();
            // The episode needs two or more digits. Extra "eNN" parts are consumed, but only the
            // first episode is kept: "s04e01e02e03" gives season 4, episode 1.
            LResult.Add(new TorrentnameProcessorRE(true,  @"(^|[^a-z])s?(?<s>[0-9]+)[ex](?<e>[0-9]{2,})(e[0-9]{2,})*[^a-z]", "3x23 s3x23 3e23 s3e23 s04e01e02e03"));
            // Disabled. Dots are already spaces by the time it runs, so "S02.E04" would reach it
            // as "s02 e04".
            LResult.Add(new TorrentnameProcessorRE(false,  @"(^|[^a-z])s(?<s>[0-9]+) e(?<e>[0-9]{2,})[^a-z]", "'S02.E04' and 'S02 E04'"));
            // E.g. "se1ep1" gives season 1, episode 1.
            LResult.Add(new TorrentnameProcessorRE(true,  @"(^|[^a-z])se(?<s>[0-9]+)([ex]|ep|xep)?(?<e>[0-9]+)[^a-z]", "se3e23 se323 se1ep1 se01xep01..."));
            LResult.Add(new TorrentnameProcessorRE(true,  @"(^|[^a-z])s(?<s>[0-9]+) +- +e(?<e>[0-9]{2,})[^a-z]", "ShowName - S01 - E01"));
            // The episode number is written before the season number here.
            LResult.Add(new TorrentnameProcessorRE(true,  @"\b(episode|ep|e) ?(?<e>[0-9]{2,}) ?- ?(series|season) ?(?<s>[0-9]+)", "episode 3 - season 4"));
            return LResult;
        }
        
        /// <summary>
        /// Tries an SxxEyy or NxNN tag first, then a year-month-day date. Outputs that are not
        /// found stay "", -1 and default(DateTime).
        /// </summary>
        public static void ScanTorrentText(string fullText, out string title, out int season, out int episode, out DateTime date) {
            title = "";
            season = -1;
            episode = -1;
            date = new DateTime();
            
            //Matches E.g "Merlin.S04E11.720p.WEB-DL.AAC2.0.H.264-ND"
            //Seperates out Title, Season and Episode. Only season/episode stuff should be done here.
            //(?: )  means non capture group
            //"((?<SeriesName>.+)[ .])?" means Match a group of any chracter(s) followed by a space or '.', optionally
            //"(?:[Ss](?<SeasonNumber>[0-9]{1,2})[Ee](?<EpisodeNumber>[0-9]{2,2})" means match 's' or 'S' followed by  1 or 2 digit season number (SeasonNumber) followed by 'e' or 'E' followed by 2 digit episode number (EpisodeNumber), not optionally
            const string REGEX1 = @"((?<SeriesName>.+)[ .])?(?:(?:[Ss](?<SeasonNumber>[0-9]{1,2})[Ee](?<EpisodeNumber>[0-9]{2,2}))|(?:(?:<SeasonNumber>[0-9])(?<EpisodeNumber>[0-9]{2,2})))|(?<SeasonNumber>[0-9])[x](?<EpisodeNumber>[0-9]{2,2})";

            // The regex is built on every call.
            Regex regex = new Regex(REGEX1, RegexOptions.IgnoreCase);

            //Test case: Lucifer.2016.S04E08.720p.WEB.h264-TBS[PublicHD]
            Match match = regex.Match(fullText);

            if(match.Success) {
                // SeriesName is greedy, so it takes everything up to the last separator before the
                // tag. "Lucifer.2016.S04E08.720p.WEB.h264-TBS" gives "Lucifer 2016", season 4,
                // episode 8. With no name before the tag, the title is "".
                title = match.Groups["SeriesName"].Value.Replace(".", " ");
                // Matched numbers have at most two digits, so the conversion cannot overflow.
                season = Convert.ToInt32(match.Groups["SeasonNumber"].Value);
                episode = Convert.ToInt32(match.Groups["EpisodeNumber"].Value);
            } else {

                //Matches E.g "Conan.2016.10.18.Chris.Hemsworth.HDTV.x264-CROOKS"
                const string REGEX2 = @"((?<SeriesName>.+)[ .])?(?<Date>(([1-2][0,9][0-9][0-9])).((0[1-9])|(1[0-2])).(([0-2][0-9])|(3[0-1])))";
                // The separators between date parts match any character. E.g.
                // "Conan.2016.10.18.Chris.Hemsworth.HDTV.x264-CROOKS" gives the title "Conan" and
                // the date text "2016.10.18".
                regex = new Regex(REGEX2, RegexOptions.IgnoreCase);

                match = regex.Match(fullText);

                if(match.Success) {
                    title = match.Groups["SeriesName"].Value.Replace(".", " ");
                    // Parsed with the current culture. The pattern allows day 31 in any month, so
                    // "2016.02.30" is no date and leaves the date unset.
                    DateTime.TryParse(match.Groups["Date"].Value, out date);
                }
            }
        }
    }

    // 
    // This class contains various Win32 interop
    // declarations, for use with C# interop.
    // 
    public class Win32
    {
        public struct NCCALCSIZE_PARAMS
        {
            // Three rectangles, then a pointer to the WINDOWPOS, as the native layout has them.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public RECT[] rgc;
            public IntPtr wndpos;
        }

        // RECT structure required by WINDOWPOS structure
        public struct RECT
        {
            /// <summary>
            /// Fields are marshaled in declared order, matching the native left, top, right,
            /// bottom; reordering them breaks every call that takes a RECT.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        // WINDOWPOS structure required by WM_NCCALCSIZE
        public struct WINDOWPOS
        {
            /// <summary>
            /// Field order must follow the native WINDOWPOS for the same reason.
            /// </summary>
            public IntPtr hwnd;
            public IntPtr hwndAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }

        /// <summary>
        /// Values for the nBar/fnBar arguments of the scroll functions. They are the same numbers
        /// as the SB_HORZ and SB_VERT constants below.
        /// </summary>
        public enum ScrollBarDirection
        {
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2,
            SB_BOTH = 3
        }

        [DllImport("Kernel32", EntryPoint = "GetLastError")]
        public static extern int GetLastError();

        public enum ScrollInfoMask
        {
            SIF_RANGE = 1,
            SIF_PAGE = 2,
            SIF_POS = 4,
            SIF_DISABLENOSCROLL = 8,
            SIF_TRACKPOS = 16,
            /// <summary>
            /// 1 + 2 + 4 + 16 = 23, so SIF_DISABLENOSCROLL is not included.
            /// </summary>
            SIF_ALL = SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS
        }

        /// <summary>
        /// 0x115. The SB_* codes below travel in the low word of its wParam; for SB_THUMBPOSITION
        /// and SB_THUMBTRACK the high word holds the position.
        /// </summary>
        public const int WM_VSCROLL = 277;

        // Standard scrollbar constants
        public const int SB_LINEUP = 0;
        public const int SB_LINEDOWN = 1;
        public const int SB_THUMBPOSITION = 4;
        public const int SB_THUMBTRACK = 5;
        public const int SB_TOP = 6;
        public const int SB_BOTTOM = 7;
        public const int SB_ENDSCROLL = 8;

        /// <summary>
        /// uCmd values for GetWindow.
        /// </summary>
        public const int GW_HWNDFIRST = 0;
        public const int GW_HWNDLAST = 1;
        public const int GW_HWNDNEXT = 2;
        public const int GW_HWNDPREV = 3;
        public const int GW_OWNER = 4;
        public const int GW_CHILD = 5;
        public const int WM_NCCALCSIZE = 131;
        public const int WM_WINDOWPOSCHANGING = 70;
        public const int WM_PAINT = 15;
        public const int WM_CREATE = 1;
        public const int WM_NCCREATE = 129;
        public const int WM_NCPAINT = 133;
        public const int WM_PRINT = 791;
        public const int WM_DESTROY = 2;
        public const int WM_SHOWWINDOW = 24;
        public const int WM_SHARED_MENU = 482;

        public const int HC_ACTION = 0;
        public const int WH_CALLWNDPROC = 4;
        /// <summary>
        /// nCmdShow values for ShowWindow, which takes an int, so they must be cast. ShowMaximized
        /// and Maximize are both 3.
        /// </summary>
        public enum WindowShowStyle : uint
        {
            /// <summary>Hides the window and activates another window.</summary>
            /// <remarks>See SW_HIDE</remarks>
            Hide = 0,

            /// <summary>Activates and displays a window. If the window is minimized 
            /// or maximized, the system restores it to its original size and position.
            /// An application should specify this flag when displaying the window 
            /// for the first time.</summary>
            /// <remarks>See SW_SHOWNORMAL</remarks>
            ShowNormal = 1,

            /// <summary>Activates the window and displays it as a minimized window.</summary>
            /// <remarks>See SW_SHOWMINIMIZED</remarks>
            ShowMinimized = 2,

            /// <summary>Activates the window and displays it as a maximized window.</summary>      
            /// <remarks>See SW_SHOWMAXIMIZED</remarks>
            ShowMaximized = 3,

            /// <summary>Maximizes the specified window.</summary>
            /// <remarks>See SW_MAXIMIZE</remarks>
            Maximize = 3,

            /// <summary>Displays a window in its most recent size and position. This value 
            /// is similar to "ShowNormal", except the window is not actived.</summary>
            /// <remarks>See SW_SHOWNOACTIVATE</remarks>
            ShowNormalNoActivate = 4,

            /// <summary>Activates the window and displays it in its current size and position. </summary>
            /// <remarks>See SW_SHOW</remarks>
            Show = 5,

            /// <summary>Minimizes the specified window and activates the next top-level 
            /// window in the Z order.</summary>
            /// <remarks>See SW_MINIMIZE</remarks>
            Minimize = 6,

            /// <summary>Displays the window as a minimized window. This value is similar to
            /// "ShowMinimized", except the window is not activated.</summary>
            /// <remarks>See SW_SHOWMINNOACTIVE</remarks>
            ShowMinNoActivate = 7,

            /// <summary>Displays the window in its current size and position. This value is 
            /// similar to "Show", except the window is not activated.</summary>
            /// <remarks>See SW_SHOWNA</remarks>
            ShowNoActivate = 8,

            /// <summary>Activates and displays the window. If the window is minimized 
            /// or maximized, the system restores it to its original size and position. 
            /// An application should specify this flag when restoring a minimized window.</summary>
            /// <remarks>See SW_RESTORE</remarks>
            Restore = 9,

            /// <summary>Sets the show state based on the SW_* value specified in the 
            /// STARTUPINFO structure passed to the CreateProcess function by the program 
            /// that started the application.</summary>
            /// <remarks>See SW_SHOWDEFAULT</remarks>
            ShowDefault = 10,

            /// <summary>Windows 2000/XP: Minimizes a window, even if the thread
            /// that owns the window is hung. This flag should only be used when
            /// minimizing windows from a different thread.</summary>
            /// <remarks>See SW_FORCEMINIMIZE</remarks>
            ForceMinimized = 11
        }

        /// <summary>
        /// Index for GetWindowLong/SetWindowLong to read or replace the window procedure.
        /// </summary>
        public const int GWL_WNDPROC = (-4);

        // ScrollBar Constants
        public const int SB_VERT = 1;
        public const int SB_HORZ = 0;
        /// <summary>
        /// The same flags as ScrollInfoMask, declared as int so they go into SCROLLINFO.fMask
        /// without a cast.
        /// </summary>
        public const int SIF_RANGE = 0x1;
        public const int SIF_PAGE = 0x2;
        public const int SIF_POS = 0x4;
        public const int SIF_DISABLENOSCROLL = 0x8;
        public const int SIF_TRACKPOS = 0x10;
        /// <summary>
        /// Also 23.
        /// </summary>
        public const int SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS;

        // ScrollBar Structure
        public struct SCROLLINFO
        {
            /// <summary>
            /// Must be set to Marshal.SizeOf(typeof(SCROLLINFO)), 28 bytes for seven ints, before
            /// calling GetScrollInfo or SetScrollInfo.
            /// </summary>
            public int cbSize;
            /// <summary>
            /// Selects which of the fields below the call reads or fills.
            /// </summary>
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        // Send Message
        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, System.IntPtr lParam);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int GetClientRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// The native call writes left, top, right, bottom into Rectangle's X, Y, Width, Height in
        /// that order. Width and Height therefore come back as the right and bottom edges, not as
        /// sizes.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int GetClientRect(IntPtr hwnd, [In, Out] ref Rectangle rect);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool MoveWindow(IntPtr hwnd, int X, int Y, int nWidth, int nHeight, Boolean bRepaint);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool UpdateWindow(IntPtr hwnd);

        /// <summary>
        /// The same field order applies: Width and Height must hold the right and bottom edges.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool InvalidateRect(IntPtr hwnd, ref Rectangle rect, bool bErase);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool ValidateRect(IntPtr hwnd, ref Rectangle rect);

        /// <summary>
        /// Screen coordinates. As with GetClientRect, Width and Height receive the right and bottom
        /// edges.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetWindowRect(IntPtr hWnd, [In, Out] ref Rectangle rect);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns InternetGetConnectedState's result; the connection-type flags it writes are
        /// discarded. The reserved argument must be 0.
        /// </summary>
        public static bool IsConnectedToInternet() {
            int Description;
            return  InternetGetConnectedState(out Description, 0);
        }

        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Same function as the uint overload above; a call with an int message picks this one.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr Handle, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32", EntryPoint = "GetScrollRange")]
        public static extern bool GetScrollRange(IntPtr Handle, int nBar, ref IntPtr min, ref IntPtr max);

        [DllImport("user32", EntryPoint = "GetScrollPos")]
        public static extern int GetScrollPos(IntPtr Handle, int nBar);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a call failed.
        /// </summary>
        [DllImport("User32", SetLastError = true)]
        public static extern bool GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO info);

        [DllImport("User32")]
        public static extern bool SetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO info, bool redraw);

        /// <summary>
        /// DC for the whole window, including the non-client area. Each one must be given back with
        /// ReleaseDC.
        /// </summary>
        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetWindowDC(IntPtr handle);

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr ReleaseDC(IntPtr handle, IntPtr hDC);

        [DllImport("Gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>
        /// maxCount is the buffer length in characters. The return value is the number of
        /// characters copied, without the terminator, or 0 on failure.
        /// </summary>
        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetClassName(IntPtr hwnd, char[] className, int maxCount);

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetWindow(IntPtr hwnd, int uCmd);

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool IsWindowVisible(IntPtr hwnd);
    }
}
