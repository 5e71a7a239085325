/*
 * Drives the employee import screen and its separate SQL screen. The user picks the record type,
 * the import type and a file name or SQL. Load then reads and validates the records into m_records
 * and the grid, and Save hands the whole list to the import manager, which reports how many it
 * stored. Load reads whatever SQL holds, which after the SQL screen closes is the last text kept
 * by SaveSQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Imports;
using Workforce.LorlaTor.Services.Imports.Employees;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Imports employees from a CSV file, an XML file or another database (connection string and
    /// SQL): Load reads and checks them into the preview, Save adds those without errors as
    /// employees of the site's group.
    /// </summary>
    public class DataImportPresenter
    {
        private const string Caption = "Employee Import";
        private readonly IDataImportView m_view;
        private readonly IDirectDataImportSQLView m_sqlView;
        private readonly IEmployeeImportManager m_manager;
        private readonly IConfiguration m_configuration;
        private GenericImportRecordType m_recordType;
        private GenericImportTypeCode m_code;
        private string m_filename;
        /// <summary>
        /// The SQL kept by SaveSQL; SQL is reset to it whenever the SQL screen opens or closes.
        /// </summary>
        private string m_savedSql;
        /// <summary>
        /// The records behind the preview, with error messages set by validation; Save empties the
        /// list.
        /// </summary>
        private List<EmployeeImportRecord> m_records = new List<EmployeeImportRecord>();

        public DataImportPresenter(IDataImportView view, IDirectDataImportSQLView sqlView, IEmployeeImportManager manager, IConfiguration configuration)
        {
            m_view = view;
            m_sqlView = sqlView;
            m_manager = manager;
            m_configuration = configuration;
        }

        /// <summary>The SQL of a database import, as typed in the SQL screen.</summary>
        public string SQL { get; set; }

        private Guid GroupId
        {
            // Read from configuration on every use, so Load and Save follow the current group
            // setting.
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public void Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                m_view.LoadControls();
                m_view.RecordType = GenericImportRecordType.Employee;
                m_view.RequiresSave = false;
                m_view.Display();
            }
            finally
            {
                // Detaches the presenter even when the screen throws.
                m_view.RemovePresenter();
            }
        }

        public List<KeyValuePair<string, GenericImportRecordType>> RetrieveImportRecordTypes()
        {
            // Only employees are offered, and Load does nothing for any other record type.
            return new List<KeyValuePair<string, GenericImportRecordType>> { new KeyValuePair<string, GenericImportRecordType>("Employees", GenericImportRecordType.Employee) };
        }

        public List<KeyValuePair<string, GenericImportTypeCode>> RetrieveImportTypeCodes()
        {
            return new List<KeyValuePair<string, GenericImportTypeCode>>
            {
                new KeyValuePair<string, GenericImportTypeCode>("CSV File", GenericImportTypeCode.CSV),
                new KeyValuePair<string, GenericImportTypeCode>("XML File", GenericImportTypeCode.XML),
                new KeyValuePair<string, GenericImportTypeCode>("Direct Database", GenericImportTypeCode.Database)
            };
        }

        public void SetRecordType(GenericImportRecordType recordType)
        {
            m_recordType = recordType;
        }

        public void SetImportTypeCode(GenericImportTypeCode code)
        {
            m_code = code;
            m_view.Code = code;
        }

        public void SetFilename(string filename)
        {
            m_filename = filename;
        }

        /// <summary>Shows the SQL screen; SQL not saved there is dropped when it closes.</summary>
        public void PromptForSql()
        {
            m_sqlView.ClearColumnAliasList();
            // Lists EmployeeImportReader's aliases for the user writing the SQL.
            foreach (string alias in EmployeeImportReader.Aliases)
                m_sqlView.AddColumnAlias(alias);
            m_sqlView.SQL = m_savedSql ?? string.Empty;
            m_sqlView.RequiresSave = false;
            SQL = m_savedSql;
            m_sqlView.AttachPresenter(this);
            try
            {
                m_sqlView.Display();
            }
            finally
            {
                m_sqlView.RemovePresenter();
                // Throws away unsaved edits: SQL goes back to the saved text whether or not
                // SaveSQL ran.
                SQL = m_savedSql;
            }
        }

        public void SaveSQL()
        {
            m_savedSql = SQL;
            m_sqlView.RequiresSave = false;
        }

        /// <summary>Reads the records into the preview, each checked; those without errors can be saved.</summary>
        public void Load()
        {
            if (m_recordType != GenericImportRecordType.Employee) return;
            try
            {
                // Both the file name and SQL are passed along with m_code, and reading and
                // validating share the one catch below.
                m_records = EmployeeImportReader.Read(m_code, m_filename, SQL);
                m_manager.Validate(GroupId, m_records);
            }
            catch (Exception e)
            {
                // Any read or validation failure leaves an empty preview. The grid is still
                // rebuilt below, so rows from an earlier load disappear.
                m_records = new List<EmployeeImportRecord>();
                m_view.DisplayError(e.Message, "Error");
            }
            m_view.InitialiseEmployeeImportGrid();
            m_view.BeginUpdate();
            foreach (EmployeeImportRecord record in m_records)
                m_view.AddEmployeeImportRecord(record);
            m_view.EndUpdate();
            // Save is offered only when at least one record has no error message; an empty or
            // all-error load disables it.
            m_view.RequiresSave = m_records.Any(r => string.IsNullOrEmpty(r.ErrorMessage));
        }

        public void Save()
        {
            // Valid records are counted before saving so that a shortfall can be detected
            // afterwards.
            int valid = m_records.Count(r => string.IsNullOrEmpty(r.ErrorMessage));
            int saved = m_manager.Save(GroupId, m_records);
            m_view.RequiresSave = false;
            // The second number is every record not saved. With 10 records, 7 of them valid and
            // all 7 saved, the message reads 7 saved and 3 not saved.
            m_view.DisplayMessage(string.Format("{0} employee(s) saved; {1} record(s) with errors not saved.", saved, m_records.Count - saved), Caption);
            // When fewer were saved than were valid, the grid is refilled so the user sees the
            // records' current error messages.
            if (saved < valid)
            {
                m_view.InitialiseEmployeeImportGrid();
                foreach (EmployeeImportRecord record in m_records)
                    m_view.AddEmployeeImportRecord(record);
            }
            // Emptied so that another Save without a new Load passes the manager an empty list.
            m_records = new List<EmployeeImportRecord>();
        }
    }
}
