using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace colormap.My;

[Microsoft.VisualBasic.CompilerServices.StandardModule]
[Microsoft.VisualBasic.HideModuleName]
[System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
internal sealed class MyProject
{
    static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

    /// <summary>
    /// Returns the application's My.Computer object.
    /// This object allows scripting of typical Winforms scenarios.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    [System.ComponentModel.Design.HelpKeyword("My.Computer")]
    internal static MyComputer Computer
    {
        get { return m_ComputerObjectProvider.GetInstance; }
    }

    static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

    /// <summary>
    /// Returns the Application object for the present application.
    /// This object provides information about, and control of, the current application's execution.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    [System.ComponentModel.Design.HelpKeyword("My.Application")]
    internal static MyApplication Application
    {
        get { return m_AppObjectProvider.GetInstance; }
    }

    static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();

    /// <summary>
    /// Returns information about the user running the current application.
    /// For projects with security enabled, this object contains information about the user who is logged on to the
    /// current Windows operating system.
    /// When no security is enabled, this object contains information about the user who is specified in the "LogonUser" property.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    [System.ComponentModel.Design.HelpKeyword("My.User")]
    internal static Microsoft.VisualBasic.ApplicationServices.User User
    {
        get { return m_UserObjectProvider.GetInstance; }
    }

    static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();

    [System.Diagnostics.DebuggerHidden]
    [System.ComponentModel.Design.HelpKeyword("My.Forms")]
    internal static MyForms Forms
    {
        get { return m_MyFormsObjectProvider.GetInstance; }
    }
    static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

    [System.Diagnostics.DebuggerHidden]
    [System.ComponentModel.Design.HelpKeyword("My.WebServices")]
    internal static MyWebServices WebServices
    {
        get { return m_MyWebServicesObjectProvider.GetInstance; }
    }

    [global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MyForms
    {
        /// <summary>
        /// Used to simulate a default instance of the form when being accessed via the form's type name
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Form1 m_Form1;

        [System.ThreadStatic()]
        static System.Collections.Hashtable m_FormBeingCreated;

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MyForms() : base()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override bool Equals(object o)
        {
            return base.Equals(RuntimeHelpers.GetObjectValue(o));
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal new Type GetType()
        {
            return typeof(MyForms);
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override string ToString()
        {
            return base.ToString();
        }

        [System.Diagnostics.DebuggerHidden]
        static T Create__Instance__<T>(T instance) where T : System.Windows.Forms.Form, new()
        {
            bool SetProjectError(Exception exception)
            {
                ProjectData.SetProjectError(exception);
                return true;
            }

            if (instance is null || instance.IsDisposed)
            {
                if (m_FormBeingCreated is not null)
                {
                    if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                }
                else
                {
                    m_FormBeingCreated = new Hashtable();
                }

                m_FormBeingCreated.Add(typeof(T), (object)null);

                try
                {
                    return new T();
                }
                catch (System.Reflection.TargetInvocationException exception) when (SetProjectError(exception) && exception.InnerException is not null)
                {
                    throw new InvalidOperationException(Utils.GetResourceString("WinForms_SeeInnerException", exception.InnerException.Message), exception.InnerException);
                }
                finally
                {
                    m_FormBeingCreated.Remove(typeof(T));
                }
            }

            return instance;
        }

        [System.Diagnostics.DebuggerHidden]
        void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form
        {
            instance.Dispose();
            instance = default;
        }

        /// <summary>
        /// Provides access to the Form1 form. It can be used as if it's an object reference to the same form object.
        /// </summary>
        public Form1 Form1
        {
            get
            {
                m_Form1 = Create__Instance__(m_Form1);
                return m_Form1;
            }
            set
            {
                if (value != m_Form1)
                {
                    if (value is not null)
                        throw new ArgumentException("Property can only be set to Nothing");
                    Dispose__Instance__(ref m_Form1);
                }
            }
        }
    }

    [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MyWebServices
    {
        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override bool Equals(object o)
        {
            return base.Equals(RuntimeHelpers.GetObjectValue(o));
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal new Type GetType()
        {
            return typeof(MyWebServices);
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override string ToString()
        {
            return base.ToString();
        }

        [System.Diagnostics.DebuggerHidden]
        static T Create__Instance__<T>(T instance) where T : new()
        {
            if (instance is null)
                return new T();
            return instance;
        }

        [System.Diagnostics.DebuggerHidden]
        void Dispose__Instance__<T>(ref T instance)
        {
            instance = default;
        }

        [System.Diagnostics.DebuggerHidden]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MyWebServices() : base()
        {
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [ComVisible(false)]
    internal sealed class ThreadSafeObjectProvider<T> where T : new()
    {
        [ThreadStatic]
        static T m_ThreadStaticValue;

        internal T GetInstance
        {
            [DebuggerHidden]
            get
            {
                if (m_ThreadStaticValue is null)
                {
                    m_ThreadStaticValue = new T();
                }

                return m_ThreadStaticValue;
            }
        }

        [DebuggerHidden]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ThreadSafeObjectProvider() : base()
        {
        }
    }
}
