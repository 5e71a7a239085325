/*
 * Type converters that give text properties a drop-down of values in a property grid.
 * ChoiceConverter does the work for all of them: it always reports a standard value list, built
 * afresh from Choices each time the grid asks, and whether typed text outside the list is refused;
 * each subclass supplies only the list and that flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO.Ports;
using RENDALOR.Database.Core;

namespace WorkforceManagement.Views.KioskEditor
{
    /// <summary>
    /// A text property of KioskParam offered as a list in the property grid; other text may still
    /// be typed unless the list is exclusive.
    /// </summary>
    internal abstract class ChoiceConverter : StringConverter
    {
        private readonly bool m_exclusive;

        protected ChoiceConverter(bool exclusive)
        {
            m_exclusive = exclusive;
        }

        protected abstract IEnumerable<string> Choices();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return m_exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<string>(Choices()));
        }
    }

    /// <summary>"None" and the device types of the database (table DeviceType).</summary>
    internal class DeviceTypeConverter : ChoiceConverter
    {
        public DeviceTypeConverter() : base(false) { }

        protected override IEnumerable<string> Choices()
        {
            // "None" always comes first, ahead of the descriptions sorted by the query.
            List<string> names = new List<string> { "None" };
            // The list is read from the database every time the drop-down is filled, and the using
            // blocks close the connection even if the query throws.
            using (SqlConnection connection = new BaseDBManager().GetConnection())
            using (SqlCommand command = new SqlCommand("SELECT Description FROM DeviceType ORDER BY Description", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) names.Add(reader.GetString(0));
            }
            return names;
        }
    }

    /// <summary>"None", the only connection the code names; others may be typed.</summary>
    internal class ConnectionTypeConverter : ChoiceConverter
    {
        public ConnectionTypeConverter() : base(false) { }

        protected override IEnumerable<string> Choices()
        {
            return new[] { "None" };
        }
    }

    /// <summary>The serial ports of this machine.</summary>
    internal class PortNumberConverter : ChoiceConverter
    {
        public PortNumberConverter() : base(false) { }

        protected override IEnumerable<string> Choices()
        {
            // Lists the ports present when the drop-down opens; with none, the list is empty but
            // other text may still be typed.
            return SerialPort.GetPortNames();
        }
    }

    /// <summary>
    /// The usual serial baud rates; only these may be chosen.
    /// </summary>
    internal class BaudRateConverter : ChoiceConverter
    {
        public BaudRateConverter() : base(true) { }

        protected override IEnumerable<string> Choices()
        {
            return new[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200" };
        }
    }

    /// <summary>
    /// Serial data bits from 5 to 8; only these may be chosen.
    /// </summary>
    internal class DataBitConverter : ChoiceConverter
    {
        public DataBitConverter() : base(true) { }

        protected override IEnumerable<string> Choices()
        {
            return new[] { "5", "6", "7", "8" };
        }
    }

    /// <summary>
    /// Stop bits of 1, 1.5 or 2; only these may be chosen.
    /// </summary>
    internal class StopBitConverter : ChoiceConverter
    {
        public StopBitConverter() : base(true) { }

        protected override IEnumerable<string> Choices()
        {
            return new[] { "1", "1.5", "2" };
        }
    }
}
