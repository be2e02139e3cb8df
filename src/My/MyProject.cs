using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace RWOS2_Setup.My
{
    /// <summary>
    /// The Visual Basic "My" members that the pages call: the computer's file system and network,
    /// and the pages' default instances.
    /// </summary>
    internal static class MyProject
    {
        internal static Computer Computer { get; } = new Computer();

        /// <summary>
        /// Each page is the same instance every time it is asked for, and a new one once it is
        /// disposed, as Visual Basic's default form instances are.
        /// </summary>
        internal static class Forms
        {
            private static Updatefinder _Updatefinder;
            private static Form3 _Form3;
            private static Form4 _Form4;
            private static Form5 _Form5;

            internal static Updatefinder Updatefinder => Create(ref _Updatefinder);
            internal static Form3 Form3 => Create(ref _Form3);
            internal static Form4 Form4 => Create(ref _Form4);
            internal static Form5 Form5 => Create(ref _Form5);

            private static T Create<T>(ref T instance) where T : Form, new()
            {
                if (instance is null || instance.IsDisposed)
                {
                    instance = new T();
                }

                return instance;
            }
        }
    }
}
