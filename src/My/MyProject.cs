namespace DRABEVIK.My
{
    internal static class MyProject
    {
        internal static class Forms
        {
            private static DRABEVIK.Form1 p_Form1;

            /// <summary>
            /// The main window, made once.
            /// </summary>
            public static DRABEVIK.Form1 Form1
            {
                get
                {
                    if (p_Form1 == null || p_Form1.IsDisposed) p_Form1 = new DRABEVIK.Form1();
                    return p_Form1;
                }
            }
        }
    }
}
