// Stand-in for Android.Views.View/ViewGroup: native views exist only as objects; nothing is drawn.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public IList<View> Children { get; } = new List<View>();

        /// <summary>
        /// Accepts a child already in a group; Android throws IllegalStateException.
        /// </summary>
        public void AddView(View child) => Children.Add(child);

        public void RemoveView(View child) => Children.Remove(child);
    }
}
