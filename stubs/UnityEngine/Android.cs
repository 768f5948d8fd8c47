// Stand-in for the Unity engine's Android bridge (AndroidJavaClass/AndroidJavaObject): compiles, calls do nothing.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal AndroidJavaObject() { }

        public void Call(string methodName, params object[] args) { }

        /// <summary>
        /// Gives a blank object or default here; Unity reads the Java field.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (typeof(FieldType).IsAssignableFrom(typeof(AndroidJavaObject))) return (FieldType)(object)new AndroidJavaObject();
            return default(FieldType);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
