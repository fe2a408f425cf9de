/*
 * Plain models of a toolbar. BarModel groups buttons, and MyGroupCommand holds a menu of commands.
 * Each MyCommand runs its action only while enabled. BarIconHelper loads icons from files under
 * the program's folder. SpecialDocumentViewModel wraps an operation's blank, with a switch saying
 * whether it is in use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>A toolbar button.</summary>
    public class MyCommand
    {
        private readonly Action _execute;

        public MyCommand(Action execute)
        {
            _execute = execute;
            // New commands start visible and enabled.
            IsVisible = true;
            IsEnabled = true;
        }

        public string Caption { get; set; }
        public Image LargeGlyph { get; set; }
        public Image SmallGlyph { get; set; }
        public bool IsVisible { get; set; }
        public bool IsEnabled { get; set; }

        public void Execute()
        {
            // A disabled command, or one with no action, does nothing. A group command has no
            // action, so clicking it runs nothing; its menu entries run instead.
            if (IsEnabled && _execute != null) _execute();
        }
    }

    /// <summary>An entry of a group's menu.</summary>
    public class MyParentCommand : MyCommand
    {
        public MyParentCommand(MyParentCommandType type, Action execute, bool isEnabled)
            : base(execute)
        {
            // The caller's flag replaces the default of enabled.
            IsEnabled = isEnabled;
        }
    }

    /// <summary>A toolbar button that opens a menu of commands.</summary>
    public class MyGroupCommand : MyCommand
    {
        public MyGroupCommand()
            : base(null)
        {
            Commands = new List<MyCommand>();
        }

        public List<MyCommand> Commands { get; private set; }
    }

    /// <summary>A group of toolbar buttons.</summary>
    public class BarModel
    {
        public BarModel()
        {
            Commands = new List<MyCommand>();
        }

        public List<MyCommand> Commands { get; private set; }
    }

    public static class BarIconHelper
    {
        /// <summary>The icon at the path below the program's folder.</summary>
        public static Image GetGlyph(string path)
        {
            // Leading slashes are trimmed because Path.Combine returns a rooted second path alone;
            // "/Images/add.png" becomes the program folder plus "Images/add.png". Image.FromFile
            // throws when the file is missing.
            return Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/')));
        }
    }

    /// <summary>An operation's blank, with its series and number.</summary>
    public class SpecialDocumentViewModel
    {
        public SpecialDocumentViewModel(SpecialDocument specialDocument)
        {
            SpecialDocument = specialDocument;
        }

        public SpecialDocument SpecialDocument { get; private set; }
        /// <summary>
        /// False until set. The edit model validates and saves the blank only while it is true.
        /// </summary>
        public bool HasSpecialDocument { get; set; }
    }
}
