/*
 * Shared contracts that a plug-in and the host application both compile against. A static helper
 * unpacks a long into a WPF colour, and an event-args class carries the name of a changed
 * property. The button interface describes a toolbar button's state, icon, tooltip and change
 * event. The options-page interfaces hand over a settings page and, optionally, its minimum size,
 * and the update interface reports where and at what version a plug-in checks for updates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Controls;

namespace TORLANOR.ThermaDataStudio.AddInViews
{
    /// <summary>
    /// Helper class containing utility methods for add-ins
    /// </summary>
    public static class ContractHelper
    {
        /// <summary>
        ///  convert a long into a System.Windows.Media.Color object
        /// </summary>
        /// <param name="value">The integer representation of the colour</param>
        /// <returns>a System.Windows.Media.Color</returns>
        public static Color ConvertToColor(long value)
        {
            //use bit convertor to obtain ARGB bytes
            byte[] buffer = System.BitConverter.GetBytes(value);
                // GetBytes returns the long's eight bytes in little-endian order on the machines
                // .NET Framework runs on, so a packed 0xAARRGGBB value gives bytes BB,GG,RR,AA,...
                // Only the low four bytes are used; the upper four are ignored.
                return System.Windows.Media.Color.FromArgb(buffer[3], buffer[2], buffer[1], buffer[0]);

 
        }
    }

    /// <summary>
    /// Simple utility class for sending information with events
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Within this namespace, this class takes precedence over
        /// System.ComponentModel.PropertyChangedEventArgs, which the using directives also import.
        /// Every unqualified use in this file, including the button event, therefore means this
        /// type.
        /// </summary>
        public PropertyChangedEventArgs(string value)
        {
            // No check is made, so a null or empty name is stored as given.
            PropertyName = value;
        }

        /// <summary>
        /// The private setter means the name is fixed once the constructor has run.
        /// </summary>
        public string PropertyName { get; private set; }
    }

    public enum ColourSchemes
    {
        /// <summary>
        /// Unknown is declared first, so it has the value 0 and is what an unassigned ColourSchemes
        /// field holds. The three schemes follow as 1, 2 and 3, so reordering or inserting members
        /// changes their numeric values.
        /// </summary>
        Unknown,
        Office2007Black,
        Office2007Silver,
        Office2007Blue,
    }
  
    /// <summary>
    /// Button request interface definition.
    /// </summary>
    /// <remarks> This interface must be implmeneted by any class which is to be set as the data context of an TORLANOR.ThermaDataStudio.AddInViews.CustomButton
    /// </remarks>
    public interface IButtonRequestObject
    {
        /// <summary>
        /// ThermaDataStudio uses this identifying guid to references to buttonControls.
        /// </summary>
        /// <remarks> 
        /// It is recommended that the counter function is used for this value, refer to the sample add-in source code for example implementation.
        /// </remarks>
        Guid Guid { get; }

        /// <summary>
        /// Icon associated with the button
        /// </summary>
        /// <remarks> 
        /// This memory stream should contain an image file of one of the following types
        /// *.Bmp, *.Png, *.Jpg.
        /// </remarks>
        MemoryStream Icon { get; }

        /// <summary>
        /// Set to true if you wish a button to be togglable i.e. remain in a pressed state until clicked again
        /// </summary>
        bool IsChecked { get; set; }

        /// <summary>
        /// Indicates whether text should be show alongside the buttonIcon, if text is also to be displayed, the button will be wider than otherwise
        /// </summary>
        bool ShowString { get; }
     
        /// <summary>
        /// Indicates whether an Icon should be show alongside button, text on its own will give a wider button
        /// </summary>
        bool ShowIcon { get; }

        /// <summary>
        /// The string used within the buttonIcon to identofy the button's function to the user
        /// </summary>
        string Text { get; set; }
        
        /// <summary>
        /// The category that this button should be placed into by the ThermaDataStudio
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Flag to indicate whether a button should be visible when placed by the add-in into a category
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Flag to indicate whether a button is enabled
        /// </summary>
        bool Enabled { get; set; }

        // Tooltip settings
        MemoryStream ToolTipBodyImage { get; }
        /// <summary>
        /// Tooltip text and visibility flags can be set by either side, while the two images are
        /// read-only streams like Icon.
        /// </summary>
        string ToolTipBodyText { get; set; }
        MemoryStream ToolTipFooterImage { get; }
        string ToolTipFooterText { get; set; }
        bool ToolTipFooterVisible { get; set; }
        string ToolTipHeaderText { get; set; }
        bool ToolTipHeaderVisible { get; set; }
        
        /// <summary>
        /// Carries this file's PropertyChangedEventArgs, whose PropertyName tells the receiver
        /// which button property changed.
        /// </summary>
        event EventHandler<PropertyChangedEventArgs> _PropertyChanged;
    
    }

     /// <summary>
    /// Interface for a page of options which can be uaded to the ThermaDataStudio options framework
    /// </summary>
    /// <remarks> This interface defines a method through which the ThermaDataStudio can retrieve an add-in defined page of user settable options 
    /// which is then integrated into the standard ThermaDataStudio options pages.
    /// </remarks>


    public interface IOptionsPage
    {   /// <summary>
        /// This page reference element will be displayed in the option tree within the appropriate category.
        /// </summary>
        /// <remarks>This guid must be unique in the context of the Options tree</remarks>
        Guid pageReference { get; }

        /// <summary>
        /// The page is any WPF FrameworkElement, so a plain control or a whole panel can be
        /// supplied.
        /// </summary>
        FrameworkElement page { get; }
 
        /// <summary>
        /// Read-only, like Title, whose remarks describe how the two values relate.
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// this is the initial caption for the options page.
        /// </summary>
        /// <remarks>this value will be overridden in subsequent calls to Add-In get.Caption property.
        /// This initial value allows the initialising of caption text if required before the add-in has been loaded into memory.</remarks>
        string Title { get; }
    }   
   
    /// <summary>
    /// Interface for a page of options which can be uaded to the ThermaDataStudio options framework and which are dependent upon Category Display Style
    /// </summary>
    /// <remarks>
    /// Implementation of this interface is not mandatory, if not used pages will be added to the default ThermaDataStudio category 
    /// </remarks>
    public interface IOptionsPage2 : IOptionsPage
    {
        /// <summary>
        /// X is read as the width and Y as the height. Because this is System.Drawing.Point, both
        /// are ints rather than WPF's double-based sizes.
        /// </summary>
        System.Drawing.Point MinimumSize { get; } // get the minimum required width and height of this page (width, Height)
    }

    /// <summary>
    /// BaseInterface for add-ins which need to integrate with the ThermaDataStudio autoupdater
    /// </summary>
    /// <remarks>this interface provides a mechanism for the ThermaDataStudio framework to communicate with the add-in updateChecker
    /// to determine the relevant version and url for the add-in.</remarks>

    public interface IAutoUpdate
    {
        /// <summary>
        /// All three values are read-only. CurrentVersion is a System.Version, so it compares
        /// component by component rather than as text.
        /// </summary>
        string UpdateCheckUrl { get; }
        Version CurrentVersion { get; }
        string Name { get; }

    }

}
