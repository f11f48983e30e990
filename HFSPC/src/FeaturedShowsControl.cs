/*
 * Shows featured shows one at a time as a sliding carousel built from two inner show controls, one
 * on screen and one hidden. The previous and next buttons move a wrapping index into the engine's
 * featured-show list, load that show into the hidden control, place it beside the visible one and
 * start a timer. Each tick shifts both controls until the old one has left, then the two
 * references swap. setMainForm must run before any click or tick, since it supplies the engine
 * those handlers read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRix;
using HFSPC.Properties;

namespace HFSPC
{
    public partial class FeaturedShowsControl : UserControl
    {
        ///////////////////////////////////////////////////////////////////////
        /* private variables                                                 */
        ///////////////////////////////////////////////////////////////////////

        public FeaturedShowsInnerControl currentControl = new FeaturedShowsInnerControl();
        /// <summary>
        /// currentControl is the one on screen at X 0 and otherControl is the hidden spare;
        /// timer1_Tick swaps the two references at the end of every slide.
        /// </summary>
        public FeaturedShowsInnerControl otherControl = new FeaturedShowsInnerControl();
        /// <summary>
        /// Slide direction read by timer1_Tick: true moves both controls left (next show), false
        /// moves them right (previous show).
        /// </summary>
        bool ToNext = false;
        /// <summary>
        /// Pixels moved per tick, set to Width / 8 by the button clicks, or to Width when animation
        /// is off.
        /// </summary>
        int ratio;
        /// <summary>
        /// Index into engine.FeaturedShows; the clicks change it before the slide starts, so during
        /// a slide the favourite and info handlers already act on the incoming show.
        /// </summary>
        int currIndex = 0;
        object mainForm;
        Engine engine;
        
        ///////////////////////////////////////////////////////////////////////
        /* Constructer                                                       */
        ///////////////////////////////////////////////////////////////////////

        public FeaturedShowsControl()
        {
            InitializeComponent();
            
            // The working references are pointed at the two designer-created inner controls.
            currentControl = featuredShowsInnerControl1;
            otherControl = featuredShowsInnerControl2;

            // Only the current control starts visible at the origin; the other stays hidden until
            // a button click places it beside the current one.
            currentControl.Location = new Point(0, 0);
            otherControl.Visible = false;
        }

        ///////////////////////////////////////////////////////////////////////
        /* Overrided functions                                               */
        ///////////////////////////////////////////////////////////////////////

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current scroll position means giving focus to a child control does not
            // scroll the view.
            return AutoScrollPosition;
        }
        
        ///////////////////////////////////////////////////////////////////////
        /* Private functions                                                 */
        ///////////////////////////////////////////////////////////////////////

        private void FeaturedShowsControl_Resize(object sender, EventArgs e)
        {
            //update location and size
            currentControl.Size = new Size(Width, Height);
            // Both inner controls fill the whole control, so one slide step of Width / 8 takes
            // eight moves to cross them.
            otherControl.Size = new Size(Width, Height);
            
            //move all buttons and labels to the center
            prevButt.Location = new Point(Width / 2 - prevButt.Width / 2 - 25, Height - (prevButt.Height + 5));
            // Buttons sit 25 px either side of the centre and 5 px above the bottom edge; with
            // Width 758, Height 365 and 32 px buttons, prev lands at (338, 328) and next at (388,
            // 328).
            nextButt.Location = new Point(Width / 2 - nextButt.Width / 2 + 25, Height - (nextButt.Height + 5));
        }
        
        private void timer1_Tick(object sender, EventArgs e)
        {
            //jump in a single step when animation is off
            if (!engine.settings.enableAnimation)
            {
                // With a step equal to the full width, a next slide from X 0 moves to -Width on
                // the first tick and finishes on the second.
                ratio = Width;
            }

            //move the controls each tick more and more until we have reached the width of the form
            if (ToNext)
            {
                // Finishes once the current control's right edge is less than one step from the
                // left edge; with Width 800 and step 100 it moves eight times to X -800, and the
                // ninth tick lands here.
                if (currentControl.Width + currentControl.Location.X < ratio)
                {
                    // X - (Width + X) is always -Width, so both controls are snapped to exact
                    // positions even if the steps overshot.
                    currentControl.Location = new Point(currentControl.Location.X - (currentControl.Width + currentControl.Location.X), currentControl.Location.Y);
                    otherControl.Location = new Point(0, otherControl.Location.Y);
                    FeaturedShowsInnerControl temp = currentControl;
                    currentControl = otherControl;
                    otherControl = temp;
                    // After the swap, otherControl is the one that just slid out, so it is hidden
                    // and the timer stops until the next click.
                    otherControl.Visible = false;
                    timer1.Stop();
                    // The now-hidden control's picture box is handed a null image, keeping its
                    // current SizeMode.
                    otherControl.pictureBox1.ChangePictureBoxImage((Image)null, otherControl.pictureBox1.SizeMode);
                }
                else
                {
                    currentControl.Location = new Point(currentControl.Location.X - ratio, currentControl.Location.Y);
                    otherControl.Location = new Point(otherControl.Location.X - ratio, otherControl.Location.Y);
                }
            }
            else
            {
                // Mirror of the next case: finishes once the current control has moved to within
                // one step of its own width; with Width 800 and step 100, X reaches 800 on the
                // eighth move.
                if (currentControl.Width - currentControl.Location.X < ratio)
                {
                    // Puts the outgoing control exactly one width to the right and the incoming
                    // one at 0 before swapping.
                    currentControl.Location = new Point(currentControl.Width, currentControl.Location.Y);
                    otherControl.Location = new Point(0, otherControl.Location.Y);
                    FeaturedShowsInnerControl temp = currentControl;
                    currentControl = otherControl;
                    otherControl = temp;
                    otherControl.Visible = false;
                    timer1.Stop();
                    otherControl.pictureBox1.ChangePictureBoxImage((Image)null, otherControl.pictureBox1.SizeMode);
                }
                else
                {
                    currentControl.Location = new Point(currentControl.Location.X + ratio, currentControl.Location.Y);
                    otherControl.Location = new Point(otherControl.Location.X + ratio, otherControl.Location.Y);
                }

            }
        }

        private void prevButt_Click(object sender, EventArgs e)
        {
            // With an empty list, the click does nothing.
            if (engine.FeaturedShows.Count > 0)
            {
                ToNext = false;

                //get previous show in advance
                if (currIndex - 1 >= 0)
                {
                    currIndex--;
                }
                else
                {
                    // Wraps around: with 5 shows, going back from index 0 gives index 4.
                    currIndex = engine.FeaturedShows.Count - 1;
                }

                // The incoming show is loaded into the hidden control before it is positioned and
                // shown.
                otherControl.UpdateShowInfo(engine.FeaturedShows[currIndex]);

                //get the control to the side of the current control
                otherControl.Location = new Point(currentControl.Location.X - otherControl.Width, currentControl.Location.Y);
                // Placed one width to the left of the current control, so both slide right
                // together and the incoming one ends at X 0.
                otherControl.Visible = true;
                //set the amount to jump on every next tick
                ratio = Width / 8;

                //start animation
                timer1.Start();
            }
        }

        private void nextButt_Click(object sender, EventArgs e)
        {
            if (engine.FeaturedShows.Count > 0)
            {
                ToNext = true;

                //get next show in advance
                if (currIndex + 1 < engine.FeaturedShows.Count)
                {
                    currIndex++;
                }
                else
                {
                    // Wraps around: with 5 shows, going forward from index 4 gives index 0.
                    currIndex = 0;
                }

                otherControl.UpdateShowInfo(engine.FeaturedShows[currIndex]);

                //get the control to the side of the current control
                otherControl.Location = new Point(currentControl.Location.X + currentControl.Width, currentControl.Location.Y);
                otherControl.Visible = true;
                //set the amount to jump on every next tick
                ratio = Width / 8;

                //start animation
                timer1.Start();
            }
        }
        /// <summary>
        /// The four button image handlers give each button normal, hover and pressed looks; release
        /// returns to hover because the pointer is still over the button.
        /// </summary>
        private void nextButt_MouseEnter(object sender, EventArgs e)
        {
            nextButt.Image = Resources.nextIcon2_Enter;
        }

        private void nextButt_MouseLeave(object sender, EventArgs e)
        {
            nextButt.Image = Resources.nextIcon2;
        }

        private void nextButt_MouseDown(object sender, MouseEventArgs e)
        {
            nextButt.Image = Resources.nextIcon2_Down;
        }

        private void nextButt_MouseUp(object sender, MouseEventArgs e)
        {
            nextButt.Image = Resources.nextIcon2_Enter;
        }

        private void prevButt_MouseEnter(object sender, EventArgs e)
        {
            prevButt.Image = Resources.prevIcon2_Enter;
        }

        private void prevButt_MouseLeave(object sender, EventArgs e)
        {
            prevButt.Image = Properties.Resources.prevIcon2;
        }

        private void prevButt_MouseDown(object sender, MouseEventArgs e)
        {
            prevButt.Image = Resources.prevIcon2_Down;
        }

        private void prevButt_MouseUp(object sender, MouseEventArgs e)
        {
            prevButt.Image = Resources.prevIcon2_Enter;
        }

        public void setMainForm(object m)
        {
            mainForm = m;
            // The engine is looked up on the main form under the name "engine"; the tick and click
            // handlers all depend on it being set here.
            engine = (Engine)mainForm.GetFieldValue("engine");
            engine.FixFeaturedShowsNames();
            featuredShowsInnerControl1.setMainForm(m);
            featuredShowsInnerControl2.setMainForm(m);
            //update the first control
            if (engine.FeaturedShows.Count > 0)
            {
                // currIndex is still 0 here, so the first featured show fills the visible control.
                currentControl.UpdateShowInfo(engine.FeaturedShows[currIndex]);
            }
        }
        
        /// <summary>
        /// Both inner controls raise this handler. A show whose isFaving flag is set only has the
        /// flag cleared; otherwise the favourites page adds the show or removes it, depending on
        /// whether its link is already a favourite.
        /// </summary>
        private void featuredShowsInnerControl2_Fav_Click(object sender, EventArgs e)
        {
            if (engine.FeaturedShows.Count > 0)
            {
                if (!engine.GetShowByLink(engine.FeaturedShows[currIndex].ShareTVURL).isFaving)
                {
                    if (!engine.settings.isFavoriteLink(engine.FeaturedShows[currIndex].ShareTVURL))
                    {
                        //add to favoriteshows
                        mainForm.GetFieldValue("FavoriteshowsPage1").LoadMethod("AddToFavorites", engine.GetShowByLink(engine.FeaturedShows[currIndex].ShareTVURL));
                    }
                    else
                    {
                        //remove from favoriteshows
                        mainForm.GetFieldValue("FavoriteshowsPage1").LoadMethod("RemoveFromFavorites", engine.GetShowByLink(engine.FeaturedShows[currIndex].ShareTVURL), true);
                    }
                }
                else
                {
                    engine.GetShowByLink(engine.FeaturedShows[currIndex].ShareTVURL).isFaving = false;
                }
            }
        }

        private void featuredShowsInnerControl2_Info_Click(object sender, EventArgs e)
        {
            if (engine.FeaturedShows.Count > 0)
            {
                // The selected show is stored on the main form first, then the main form switches
                // to the "TV Show Info" page.
                mainForm.SetFieldValue("ShowClass", engine.GetShowByLink(engine.FeaturedShows[currIndex].ShareTVURL));
                mainForm.LoadMethod("GoToPage", "TV Show Info");
            }
        }
    }
}
