using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Genesis.Ultima;

namespace Genesis
{
    public enum GenesisFileType
    {
        TerrainData,
        AltitudeData,
        Registry,
        Pattern,
        Transition,
        Altitude,
        StaticSet,
        StaticTheme,
        StaticSetGroup
    }

    /// <summary>
    /// Core and Custom name the two origins that GenesisType distinguishes.
    /// </summary>
    public enum GenesisType
    {
        Core,
        Custom
    }

    public enum RGBType
    {
        Terrain,
        Altitude,
        Cave
    }

    public interface IClient
    {
        void AddMap(MapInfo info);
    }

    public interface IColor
    {
        /// <summary>
        /// Because the ID is a byte, at most 256 distinct colour IDs (0 to 255) can exist per set.
        /// </summary>
        byte ID { get; set; }
        RGB Color { get; set; }

        void DrawGraphicList(DrawItemEventArgs e);
    }

    /// <summary>
    /// Anything marked ICustomizable must also implement the IInheritable members, since it extends
    /// that interface.
    /// </summary>
    public interface ICustomizable : IInheritable
    {
        string TargetGuid { get; set; }
    }

    public interface IInheritable
    {
        DataModeType DataMode { get; set; }

        void SetInherit();
        void Inherit(object parent);
    }

    public interface IOptionForm
    {
        bool RequireRestart { get; set; }

        System.Collections.Generic.List<OptionNode> OptionList { get; }

        /// <summary>
        /// Add options control
        /// </summary>
        /// <param name="control">control to add</param>
        void AddOptionControl(OptionControl control);
    }

    public interface IPlugin
    {
        Guid ID { get; }
        string Name { get; }
        string Author { get; }
        Version Version { get; }

        ILogger Logger { get; set; }
    }

    public interface IRGB
    {
        byte Red { get; set; }
        byte Green { get; set; }
        byte Blue { get; set; }
    }

    public interface ISplash
    {
        void ClearMessage();
        void AppendMessage(string text);
        void SendMessage(string text);
    }

    public interface ISplashObject
    {
        void OnOptionsRegister();
        void OnLoad(ISplash splash);
    }

    /// <summary>
    /// OK is the first member, so a default-initialised state reads as success.
    /// </summary>
    public enum ImportErrorState
    {
        OK,
        DoesNotMeetRequirements,
        NoFileFound,
        IncorrectPixelFormat,
        BmpImporterNotFound,
        ImporterNotFound
    }

    /// <summary>
    /// The underlying type is byte, so every member must stay within 0 to 255. The values are not
    /// consecutive, so a cast from a stored byte outside 0, 1, 8 and 20 gives an unnamed value.
    /// </summary>
    public enum KeyType : byte
    {
        /// <summary>
        /// Blank tile type
        /// </summary>
        Blank = 0,

        /// <summary>
        /// Single blob type
        /// </summary>
        Single = 1,

        /// <summary>
        /// Standard 47/ 49 blob type
        /// </summary>
        Standard = 8,

        /// <summary>
        /// Complex 83 blob type
        /// </summary>
        Complex = 20
    }

    /// <summary>
    /// Each single map takes its own bit, so a value can hold several maps at once; test membership
    /// with HasFlag or a bitwise AND. Trammel_Felucca is 2 | 1 = 3, and None (0) matches no map.
    /// </summary>
    [Flags]
    public enum MapType
    {
        /// <summary>
        /// Byte value 0 is unassigned to prevent duplicates in a GroupBox
        /// </summary>
        None = 0,

        /// <summary>
        /// Felucca map maps to Map0.mul
        /// </summary>
        Felucca = 1,

        /// <summary>
        /// Trammel map maps to Map1.mul
        /// </summary>
        Trammel = 2,

        /// <summary>
        /// Ilshenar map maps to Map2.mul
        /// </summary>
        Ilshenar = 4,

        /// <summary>
        /// Malas map maps to Map3.mul
        /// </summary>
        Malas = 8,

        /// <summary>
        /// Tokuno map maps to Map4.mul
        /// </summary>
        Tokuno = 16,

        /// <summary>
        /// Trammel Felucca 
        /// </summary>
        Trammel_Felucca = Trammel | Felucca
    }

    /// <summary>
    /// None is the first member, so a default-initialised state means no update has been checked.
    /// </summary>
    public enum PatchState
    {
        /// <summary>
        /// Update not initialized
        /// </summary>
        None,

        /// <summary>
        /// Update is available for download
        /// </summary>
        HasUpdate,

        /// <summary>
        /// Update failed to download, or hash check failed
        /// </summary>
        Failed
    }

    public enum ProgressState
    {
        /// <summary>
        /// Not in progress
        /// </summary>
        None,

        /// <summary>
        /// Progress started
        /// </summary>
        Starting,

        /// <summary>
        /// Progress busy
        /// </summary>
        Busy,

        /// <summary>
        /// Progress completed
        /// </summary>
        Completed,

        /// <summary>
        /// Retry Option was hit on Progress Form
        /// </summary>
        RetryWork,

        /// <summary>
        /// Progress waiting for its work to start
        /// </summary>
        Waiting,

        /// <summary>
        /// Progress running its work
        /// </summary>
        Running,

        /// <summary>
        /// Progress canceled
        /// </summary>
        Canceled,

        /// <summary>
        /// Progress ended in an error
        /// </summary>
        Error
    }
}
