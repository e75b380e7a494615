using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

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
            // The storyboard repeats forever and offsets the three dots by 0.2 seconds; it runs
            // until Stop is called.
            MainAnime.Begin();
        }

        public void Stop()
        {
            MainAnime.Stop();
        }
    }
}
