using System;
using System.Text.RegularExpressions;
using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// A text position key, and the attached Key property that gives an element its key. A
    /// pattern matches keys with '*' standing for any text, case-insensitively; an exact match
    /// needs the same text.
    /// </summary>
    public class SiCPositionKey : SiIPositionKey
    {
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.RegisterAttached("Key", typeof(SiIPositionKey), typeof(SiCPositionKey),
            new FrameworkPropertyMetadata(null, OnKeyChanged));

        private readonly string _key;

        public SiCPositionKey(string key)
        {
            _key = key ?? String.Empty;
        }

        public static SiIPositionKey GetKey(DependencyObject obj)
        {
            return (SiIPositionKey)obj.GetValue(KeyProperty);
        }

        public static void SetKey(DependencyObject obj, SiIPositionKey value)
        {
            obj.SetValue(KeyProperty, value);
        }

        private static void OnKeyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SiCPositionAnchor.PositionKeyChanged(sender, (SiIPositionKey)args.OldValue, (SiIPositionKey)args.NewValue);
        }

        /// <summary>The element's key: its attached Key, else the element itself when it is a key.</summary>
        public static SiIPositionKey FindPositionKey(DependencyObject obj)
        {
            if (obj == null)
                return null;
            return GetKey(obj) ?? obj as SiIPositionKey;
        }

        public bool IsMatch(object patternKey, bool compareExact)
        {
            SiCPositionKey other = patternKey as SiCPositionKey;
            if (compareExact)
                return other != null && other._key == _key;
            string pattern = other != null ? other._key : patternKey as string;
            return pattern != null && Regex.IsMatch(_key, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
        }

        public override bool Equals(object obj)
        {
            SiCPositionKey other = obj as SiCPositionKey;
            return other != null && other._key == _key;
        }

        public override int GetHashCode()
        {
            return _key.GetHashCode();
        }

        public override string ToString()
        {
            return _key;
        }
    }
}
