using System;
using System.Collections.Generic;

namespace Genesis
{
    /// <summary>
    /// What the program shares with its plug-ins and pages: the main window, the options form and
    /// the splash hooks.
    /// </summary>
    public static partial class Central
    {
        #region Variables

        private static List<ISplashObject> splashList = new List<ISplashObject>();

        #endregion

        #region Properties

        public static IClient Client { get; set; }

        public static IOptionForm OptionsForm { get; set; }

        /// <summary>
        /// Called once their options may register, and again when the splash loads.
        /// </summary>
        public static List<ISplashObject> SplashList
        {
            get { return splashList; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a page to the options form, which must be set first.
        /// </summary>
        public static void RegisterOption(OptionNode node)
        {
            OptionsForm.OptionList.Add(node);
        }

        #endregion
    }

    /// <summary>
    /// An options page: its title, its OptionControl type and the page it sits under (null at the
    /// top).
    /// </summary>
    public class OptionNode
    {
        private string name;
        private Type type;
        private OptionNode parent;

        public string Name
        {
            get { return this.name; }
        }

        public Type Type
        {
            get { return this.type; }
        }

        public OptionNode Parent
        {
            get { return this.parent; }
        }

        public OptionNode(string name, Type type, OptionNode parent)
        {
            this.name = name;
            this.type = type;
            this.parent = parent;
        }
    }

    /// <summary>
    /// Where importers write their progress text.
    /// </summary>
    public interface ILogger
    {
        void Write(string format, params object[] args);
        void WriteLine();
        void WriteLine(string format, params object[] args);
    }
}
