// Stand-in for Android.Content.Intent and ComponentName: what to start or tell, with its extras.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context context, Type type)
        {
            Component = new ComponentName(context, type);
        }

        public string Action { get; set; }

        public ComponentName Component { get; set; }

        public string Package { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>
        /// Here this is never null and is the live bundle. Android's Intent.Extras is null when
        /// there are no extras and otherwise a copy.
        /// </summary>
        public Bundle Extras { get; } = new Bundle();

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras.PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Extras.PutInt(name, value);
            return this;
        }

        public Intent PutExtra(string name, int[] value)
        {
            Extras.Put(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras.GetString(name);

        public int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);

        /// <summary>
        /// Flags print as names and extras in full here. Android prints flags in hex and extras
        /// only as "(has extras)".
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Package != null) parts.Add("pkg=" + Package);
            if (Component != null) parts.Add("cmp=" + Component);
            if (Flags != 0) parts.Add("flg=" + Flags);
            if (Extras.KeySet().Count > 0) parts.Add("extras={" + Extras + "}");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type)
        {
            PackageName = context.PackageName;
            // On Android this is the type's generated Java wrapper name, not its .NET full name.
            ClassName = type.FullName;
            Type = type;
        }

        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        public string PackageName { get; }

        public string ClassName { get; }

        /// <summary>The .NET class named (this phone runs no Java): the activity or receiver to create.</summary>
        public Type Type { get; }

        public override bool Equals(object obj) => obj is ComponentName other && other.PackageName == PackageName && other.ClassName == ClassName;

        public override int GetHashCode() => (PackageName + "/" + ClassName).GetHashCode();

        /// <summary>
        /// Android's own ToString wraps this as ComponentInfo{package/class}.
        /// </summary>
        public override string ToString() => PackageName + "/" + ClassName;
    }
}
