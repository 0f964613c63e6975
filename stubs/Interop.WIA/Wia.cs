// Stand-in for the WIA (Windows Image Acquisition) COM interop: not the real thing. No scanner is
// ever present: ShowSelectDevice and ShowAcquireImage throw the COMException that WIA raises when no
// device is available, which the callers' catch handles.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WIA
{
    public enum WiaDeviceType { ScannerDeviceType }

    public enum WiaImageIntent { TextIntent }

    public enum WiaImageBias { MinimizeSize }

    public static class FormatID
    {
        public const string wiaFormatPNG = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
    }

    public class CommonDialogClass
    {
        private const int NoDeviceAvailable = unchecked((int)0x80210015);

        public Device ShowSelectDevice(WiaDeviceType DeviceType, bool AlwaysSelectDevice, bool CancelError)
        {
            throw new COMException("No WIA device of the selected type is available.", NoDeviceAvailable);
        }

        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType, WiaImageIntent Intent, WiaImageBias Bias,
            string FormatID, bool AlwaysSelectDevice, bool UseCommonUI, bool CancelError)
        {
            throw new COMException("No WIA device of the selected type is available.", NoDeviceAvailable);
        }
    }

    public class Device
    {
        private Device() { }

        public Items Items { get; } = new Items();
        public Properties Properties { get; } = new Properties();
    }

    public interface IItem
    {
        Properties Properties { get; }
    }

    public class Item : IItem
    {
        public Properties Properties { get; } = new Properties();

        /// <summary>
        /// Transfer always throws in this stub, while in WIA it scans the item and returns the
        /// image in the requested format.
        /// </summary>
        public object Transfer(string FormatID)
        {
            throw new COMException("No WIA device of the selected type is available.", unchecked((int)0x80210015));
        }
    }

    /// <summary>Indexed from 1, like the WIA collections.</summary>
    public class Items
    {
        private readonly List<Item> items = new List<Item>();

        public Item this[int index] { get { return items[index - 1]; } }
    }

    public class Properties : List<Property> { }

    public class Property
    {
        private readonly object value;

        internal Property(string name, uint propertyID, object value)
        {
            Name = name;
            PropertyID = propertyID;
            this.value = value;
        }

        public string Name { get; }
        public uint PropertyID { get; }

        public object get_Value() { return value; }

        /// <summary>
        /// The given value is ignored in this stub, unlike WIA, where setting it writes the
        /// property of the device or item.
        /// </summary>
        public void set_Value(ref object Value) { }
    }

    public class ImageFile
    {
        private ImageFile() { }

        public Vector FileData { get; } = new Vector();
    }

    public class Vector
    {
        private byte[] data = new byte[0];

        public object get_BinaryData() { return data; }
    }
}
