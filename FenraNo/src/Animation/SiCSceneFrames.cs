/*
 * Holds a list of bitmap frames and raises PropertyChanged named "Frames" whenever the whole list
 * is replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace FenraNo.Animation
{
    public class SiCSceneFrames:INotifyPropertyChanged
    {
        List<BitmapImage> frames = new List<BitmapImage>();

        public List<BitmapImage> Frames 
        { 
            get { return frames; }
            // Only assigning a new list raises the event; adding or removing items through the
            // getter raises nothing, because List<T> has no change notification.
            set
            {
                frames = value;
                // The handler is copied to a local so the null check and the call use the same
                // delegate.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("Frames"));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
