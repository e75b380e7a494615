/*
 * Loading indicator whose Start and Stop run and halt the MainAnime storyboard found on this
 * control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.Controls
{
    public partial class Loading : UserControl
    {
        public Loading()
        {
            InitializeComponent();
        }

        public void Start()
        {
            // Passing true makes the storyboard controllable, which Stop(this) needs in order to
            // halt it.
            this.GetStoryboard("MainAnime").Begin(this, true);
        }

        public void Stop()
        {
            this.GetStoryboard("MainAnime").Stop(this);
        }
    }
}
