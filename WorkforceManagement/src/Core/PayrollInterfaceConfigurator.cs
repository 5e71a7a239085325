/*
 * Sets up the payroll part of the dependency container for one chosen payroll application.
 * ConfigurePayrollInterface is the only public entry point. It maps IPayrollInterface to
 * BasePayrollInterface, then switches on an integer application id to one private method per
 * application. That method maps the shared payroll contracts (code generator, identification, code
 * validator) and, for most applications, the export presenter and view, and for some the import
 * presenter and view. Every mapping uses Unity's ContainerControlledLifetimeManager, so each
 * contract resolves to one instance kept for the container's lifetime.
 */
using log4net;
using Unity.Lifetime;
using static Workforce.LorlaTor.Services.IoC;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces.Adp;
using Workforce.LorlaTor.Services.PayrollInterfaces.Attache;
using Workforce.LorlaTor.Services.PayrollInterfaces.CodeGenerator;
using Workforce.LorlaTor.Services.PayrollInterfaces.Greentree;
using Workforce.LorlaTor.Services.PayrollInterfaces.InfoTel;
using Workforce.LorlaTor.Services.PayrollInterfaces.Meridian;
using Workforce.LorlaTor.Services.PayrollInterfaces.MyobAccountRight;
using Workforce.LorlaTor.Services.PayrollInterfaces.MyobPowerPay;
using Workforce.LorlaTor.Services.PayrollInterfaces.PayGlobal;
using Workforce.LorlaTor.Services.PayrollInterfaces.Payline;
using Workforce.LorlaTor.Services.PayrollInterfaces.Tabs;
using Workforce.LorlaTor.Services.PayrollInterfaces.Validator;
using Workforce.LorlaTor.Services.PayrollInterfaces.WageEasyPayroll;
using Workforce.LorlaTor.Services.PayrollInterfaces.Xero;
using Workforce.Views.InfoTelPayrollExport;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Core
{
    /// <summary>
    /// Holds no state besides the logger; all behaviour comes from the registrations it makes
    /// through the statically imported Configure member.
    /// </summary>
    public static class PayrollInterfaceConfigurator
    {
        /// <summary>
        /// Class-level logger, used only to note when registration starts.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (PayrollInterfaceConfigurator));

        #region Payroll Configuration

        /// <summary>
        /// Mappings for application id 0. It uses the same code generator and validator as MYOB
        /// Power Pay but a null identification, and it registers no export or import presenter, so
        /// nothing here supplies an IPayrollExportPresenter.
        /// </summary>
        private static void ConfigureEmptyPayroll()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof (MyobPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof (NullInterfaceIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof (MyobPowerPayCodeValidator), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Power Pay is the only application here with an import presenter and view besides Xero,
        /// and the only one that can register IAutomaticPayroll.
        /// </summary>
        private static void ConfigureMyobPowerPay(bool autoIntegration)
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof (MyobPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof (MyobPowerPayIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof(MyobPowerPayCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof(MyobPowerPayExportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IMyobPowerPayExportView), typeof(Views.MyobPowerPayExport.MyobPowerPayExportView), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollImportPresenter), typeof(MyobPowerPayImportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IMyobPowerPayImportView), typeof(Views.MyobPowerPayImport.MyobPowerPayImportView), new ContainerControlledLifetimeManager());

            // autoIntegration matters only on this path; when false no IAutomaticPayroll mapping
            // is made, and no other branch of the switch ever makes one.
            if (autoIntegration)
                Configure.RegisterType(typeof (IAutomaticPayroll), typeof (MyobPowerPayAutomaticController), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers only the three core contracts. Like the empty payroll, it registers no export
        /// presenter or view.
        /// </summary>
        private static void ConfigurePreceda()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof(MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof(Preceda), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof(PrecedaCodeValidator), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Reuses the AccountRight code generator and adds WageEasy's own identification, validator
        /// and export presenter and view.
        /// </summary>
        private static void ConfigureWageEasy()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof(MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof(WageEasyIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof(WageEasyCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof(WageEasyExportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IWageEasyExportView), typeof(Views.WageEasyExport.WageEasyExportView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Shares the Power Pay code generator and validator; only the identification and the
        /// export presenter and view are specific to Tabs.
        /// </summary>
        private static void ConfigureTabs()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof (MyobPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof (TabsIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof(MyobPowerPayCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof(TabsExportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (ITabsExportView), typeof(Views.TabsPayrollExport.TabsExportView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Serves application ids 4 and 6. The flag changes only which identification is
        /// registered; the generator, validator, export presenter and view are the same for both.
        /// </summary>
        private static void ConfigureMyobAccountRight(bool isPlusVersion)
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof (MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            // isPlusVersion true comes from id 6 and picks the Plus identification; id 4 passes
            // false and gets the Premier identification.
            if (isPlusVersion)
                Configure.RegisterType(typeof (IPayrollIdentification), typeof (MyobAccountRightPlusIdentification), new ContainerControlledLifetimeManager());
            else
                Configure.RegisterType(typeof (IPayrollIdentification), typeof (MyobAccountRightPremierIdentification), new ContainerControlledLifetimeManager());
            // Registered after the branch so both editions receive the same validator.
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof (MyobPremiereCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof (MyobPremierExportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IMyobPremierExportView), typeof(Views.MyobPremierExport.MyobPremierExportView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// PaylineCodeValidator registered here is also the validator for ADP, Greentree and
        /// PayGlobal, so a change to it affects all four applications.
        /// </summary>
        private static void ConfigurePayline()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof(MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollIdentification), typeof(PaylineIdentification), new ContainerControlledLifetimeManager());            
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof(PaylineCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof(PaylinePayExportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPaylinePayExportView), typeof(Views.PaylinePayExport.PaylinePayExportView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Only the identification and the export presenter and view are ADP specific; the
        /// generator and validator are borrowed from AccountRight and Payline.
        /// </summary>
        private static void ConfigureADP()
        {
            Configure.RegisterType(typeof (IPayrollCodeGenerater), typeof (MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(AdpIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollCodeValidator), typeof (PaylineCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof(IAdpPayrollExportView), typeof(Views.AdpPayrollExport.AdpPayrollExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayrollExportPresenter), typeof(AdpPayrollExportPresenter), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Same shape as the ADP setup: AccountRight generator, Payline validator, and Greentree
        /// identification and export presenter and view.
        /// </summary>
        private static void ConfigureGreentree()
        {
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(GreentreeIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(PaylineCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof(IGreentreePayrollExportView), typeof(Views.GreentreePayrollExport.GreentreePayrollExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(GreentreePayrollExportPresenter), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Same shape again, with PayGlobal identification, export view and presenter.
        /// </summary>
        private static void ConfigurePayGlobal()
        {
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(PayGlobalIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(PaylineCodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof (IPayGlobalPayrollExportView), typeof (Views.PayGlobalPayrollExport.PayGlobalPayrollExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(PayGlobalPayrollExportPresenter), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Xero has its own generator and validator and registers the most UI types of any
        /// application: export, authentication, import and link-employee views plus export and
        /// import presenters.
        /// </summary>
        private static void ConfigureXeroPayroll()
        {
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(XeroCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(XeroIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(XeroCodeValidator), new ContainerControlledLifetimeManager());

            Configure.RegisterType(typeof(IXeroPayrollExportView), typeof(Views.XeroPayrollExport.XeroPayrollExportView), new ContainerControlledLifetimeManager());
            // The authentication form is registered as a container-wide single instance, like the
            // other views, so each resolve returns the same form object.
            Configure.RegisterType(typeof (IXeroAuthenticationView), typeof (Views.XeroPayrollExport.XeroAuthenticationForm), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(Workforce.Views.XeroPayrollExport.XeroPayrollExportPresenter), new ContainerControlledLifetimeManager());

            // The import pair makes Xero the second application, after Power Pay, that supplies an
            // IPayrollImportPresenter.
            Configure.RegisterType(typeof(IXeroPayrollImportView), typeof(Views.XeroPayrollExport.XeroPayrollImportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollImportPresenter), typeof(Workforce.Views.XeroPayrollExport.XeroPayrollImportPresenter), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IXeroPayrollLinkEmployeeView), typeof(Views.XeroPayrollExport.XeroPayrollLinkEmployeeView), new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Attache uses its own generator, identification and validator rather than a shared MYOB
        /// one.
        /// </summary>
        private static void ConfigureAttache()
        {
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(AttacheIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(AttacheCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(AttacheCodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IAttacheExportView), typeof(Views.AttacheExport.AttacheExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(AttacheExportPresenter), new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Meridian gets EmptyPayrollCodeGenerator instead of a MYOB generator, as do Clubline and
        /// InfoTel.
        /// </summary>
        private static void ConfigureMeridian()
        {
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(MeridianIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(EmptyPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(MeridianCodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IMeridianExportView), typeof(Views.MeridianExport.MeridianExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(MeridianExportPresenter), new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Talent2 pairs the AccountRight generator with its own identification, validator and
        /// export presenter and view.
        /// </summary>
        private static void ConfigureTalent2()
        {
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(Talent2Identification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof (MyobAccountRightCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(Talent2CodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(ITalent2PayrollExportView), typeof(Views.Talent2PayrollExport.Talent2ExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(Talent2ExportPresenter), new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Same shape as Meridian: empty code generator plus Clubline identification, validator,
        /// export view and presenter.
        /// </summary>
        private static void ConfigureClubline()
        {
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(ClublineIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(EmptyPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(ClublineCodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IClublineExportView), typeof(Views.ClublineExport.ClublineExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(ClublineExportPresenter), new ContainerControlledLifetimeManager());
        }
        /// <summary>
        /// Same shape as Meridian and Clubline, using the InfoTel identification, validator, export
        /// view and presenter.
        /// </summary>
        private static void ConfigureInfoTel()
        {
            Configure.RegisterType(typeof(IPayrollIdentification), typeof(InfoTelIdentification), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeGenerater), typeof(EmptyPayrollCodeGenerator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollCodeValidator), typeof(InfoTelCodeValidator), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IInfoTelPayrollExportView), typeof(Views.InfoTelPayrollExport.InfoTelPayrollExportView), new ContainerControlledLifetimeManager());
            Configure.RegisterType(typeof(IPayrollExportPresenter), typeof(InfoTelPayrollExportPresenter), new ContainerControlledLifetimeManager());
        }
        #endregion

        /// <summary>
        /// Caller supplies the application id and whether automatic integration is on. Each case
        /// calls exactly one setup method, and each setup method maps the code generator,
        /// identification and validator. An id outside 0 to 16 falls through the switch without a
        /// default, leaving only the IPayrollInterface mapping from above. A second call with
        /// another id would leave behind any mapping the first call made that the second does not
        /// repeat, such as an import presenter.
        /// </summary>
        public static void ConfigurePayrollInterface(int applicationId, bool autoIntegration)
        {
            log.Info("Registering Payroll Engine");

            // Registered before the switch so it exists for every id, including ids that match no
            // case.
            Configure.RegisterType(typeof (IPayrollInterface), typeof (BasePayrollInterface), new ContainerControlledLifetimeManager());

            // The numbers are the stored application ids; each case's comment names the
            // application it selects.
            switch (applicationId)
            {
                // The empty payroll needs no flags and registers no presenters.
                case 0: // 0 - EmptyPayroll
                    ConfigureEmptyPayroll();
                    break;
                // MYOB Power Pay
                case 1:
                    // autoIntegration is forwarded only here; every other case ignores it.
                    ConfigureMyobPowerPay(autoIntegration);
                    break;
                // Preceda
                case 2:
                    ConfigurePreceda();
                    break;
                // WageEasy
                case 3:
                    ConfigureWageEasy();
                    break;
                // MYOB AccountRight
                case 4:
                    // Id 4 and id 6 share one method; false selects the Premier identification.
                    ConfigureMyobAccountRight(false);
                    break;
                // Payline
                case 5:
                    ConfigurePayline();
                    break;              
                // MYOB AccountRight Plus
                case 6:
                    // True selects the Plus identification; the rest of the registrations match id
                    // 4.
                    ConfigureMyobAccountRight(true);
                    break;
                // Tabs
                case 7:
                    ConfigureTabs();
                    break;
                // ADP
                case 8:
                    ConfigureADP();
                    break;
                // Greentree
                case 9:
                    ConfigureGreentree();
                    break;
                // PayGlobal
                case 10:
                    ConfigurePayGlobal();
                    break;
                // Xero
                case 11:
                    ConfigureXeroPayroll();
                    break;
                // ATTACHE
                case 12:
                    ConfigureAttache();
                    break;
                // MERIDIAN
                case 13:
                    ConfigureMeridian();
                    break;
                // TALENT2
                case 14:
                    ConfigureTalent2();
                    break;
                // CLUBLINE
                case 15:
                    ConfigureClubline();
                    break;
                // Id 16 selects InfoTel, the last case; any larger id matches nothing.
                case 16:
                    ConfigureInfoTel();
                    break;
            }

  
        }

    }
}
