/*
 * Builds the conversions between the core domain objects and the WCF data contracts in a single
 * AutoMapper initialization, so Configure should run before any mapping call. Most maps copy
 * members whose names match. The custom ones rename members, reduce referenced objects to their
 * ids, turn byte arrays into Base64 text and back, or skip members the contract should not supply.
 * Several types map in both directions, and those pairs must stay consistent for a round trip to
 * give back the same values.
 */
using AutoMapper;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;

namespace WorkforceServer.WCF
{
    using System;

    using WorkforceServer.WCF.DataContracts;

    public static class AutoMapperConfigurator
    {
        #region Public Methods

        public static void Configure()
        {
            // AutoMapper 8 takes the maps in Initialize; the parameter is named Mapper so that the
            // Mapper.CreateMap calls below define the maps on it.
            Mapper.Initialize(Mapper => {
            // The DateTime-to-string map applies to every member pair below whose source is a
            // DateTime and whose destination is a string.
            Mapper.CreateMap<DateTime, string>().ConvertUsing(new DateTimeCustomConverter());

            Mapper.CreateMap<TimeAttendanceDTO, TimeAttendanceLog>();
            Mapper.CreateMap<LeaveRequestResponse, LeaveRequestResponseDTO>();

            Mapper.CreateMap<EmployeeUnavailableRecord, EmployeeUnavailableRecordDTO>();
            Mapper.CreateMap<EmployeeUnavailableRecordDTO, EmployeeUnavailableRecord>();

            Mapper.CreateMap<BreakTimeSetupDetail, BreakTimeSetupDetailDTO>();
            Mapper.CreateMap<BreakTimeSetup, BreakTimeSetupDTO>();

            Mapper.CreateMap<EmployeeCard, EmployeeCardDTO>();
            // DaysWorking is left unset on the contract, and ignoring it keeps configuration
            // validation from reporting it as unmapped.
            Mapper.CreateMap<SiteTarget, SiteTargetDTO>().ForMember(
                    o => o.DaysWorking, 
                    opt => opt.Ignore());

            // Fingerprint features travel as Base64 text, so the bytes {1, 2, 3} become "AQID" and
            // come back unchanged. FromBase64String throws a FormatException on malformed text.
            Mapper.CreateMap<FingerprintDTO, Fingerprint>().ForMember(
                o => o.Features, 
                opt => opt.MapFrom(src => Convert.FromBase64String(src.Features)));
            Mapper.CreateMap<Fingerprint, FingerprintDTO>().ForMember(
                o => o.Features, 
                opt => opt.MapFrom(src => Convert.ToBase64String(src.Features)));

            Mapper.CreateMap<TaxScale, TaxScaleDTO>();
            Mapper.CreateMap<WageClassification, WageClassificationDTO>();
            Mapper.CreateMap<WageAward, WageAwardDTO>();
            Mapper.CreateMap<ICode, CodeDTO>();
            Mapper.CreateMap<WorkType, WorkTypeDTO>();
            Mapper.CreateMap<Proxy, ProxyDTO>();
            Mapper.CreateMap<UareU, UareUDTO>();

            // AccessKey gets the same Base64 handling as fingerprint features, in both directions.
            Mapper.CreateMap<SecurityGroup, SecurityGroupDTO>().ForMember(
                o => o.AccessKey, 
                opt => opt.MapFrom(src => Convert.ToBase64String(src.AccessKey)));
            // UpdateNumber is never taken from the incoming contract, so the destination keeps its
            // own value.
            Mapper.CreateMap<SecurityGroupDTO, SecurityGroup>().ForMember(
                o => o.UpdateNumber, 
                opt => opt.Ignore()).ForMember(
                o => o.AccessKey, 
                opt => opt.MapFrom(src => Convert.FromBase64String(src.AccessKey)));

            Mapper.CreateMap<SecurityUser, SecUserDTO>();
            // Password, Departments, PointOfSaleUser and UpdateNumber are not read from the
            // contract, so mapping a SecUserDTO leaves those members as the destination already
            // holds them.
            Mapper.CreateMap<SecUserDTO, SecurityUser>().ForMember(o => o.Password, opt => opt.Ignore())
                .ForMember(o => o.Departments, opt => opt.Ignore()).ForMember(
                    o => o.PointOfSaleUser, 
                    opt => opt.Ignore()).ForMember(o => o.UpdateNumber, opt => opt.Ignore());

            Mapper.CreateMap<DeviceType, DeviceTypeDTO>();
            Mapper.CreateMap<GracePeriod, GracePeriodDTO>();
            Mapper.CreateMap<WageRate, WageRateDTO>();
            Mapper.CreateMap<PenaltyType, PenaltyTypeDTO>();
            Mapper.CreateMap<Penalty, PenaltyDTO>();
            Mapper.CreateMap<EmployeeType, EmployeeTypeDTO>();

            // SecurityUser is reduced to its Id, the default classification is reduced to a pair
            // of ids, and AccountNo is renamed to AccountNumber.
            Mapper.CreateMap<Employee, EmployeeDTO>().ForMember(
                o => o.SecUserId, 
                opt => opt.MapFrom(src => src.SecurityUser.Id)).ForMember(
                    o => o.DefaultClassification, 
                    opt =>
                    opt.MapFrom(
                        src =>
                        new EmployeeDefaultClassificationDTO
                        {
                            WageRateClassificationId = src.DefaultClassification.WageClassification.Id,
                            EmployeeTypeId = src.DefaultClassification.EmployeeType.Id
                        })).ForMember(o => o.AccountNumber, opt => opt.MapFrom(src => src.AccountNo));

            Mapper.CreateMap<EmployeeTypeClassification, EmployeeTypeClassificationDTO>();

            Mapper.CreateMap<Kiosk, KioskDTO>();

            // Active and IsActive are renamed in both directions so that a DayType survives a
            // round trip.
            Mapper.CreateMap<DayType, DayTypeDTO>().ForMember(o => o.IsActive, opt => opt.MapFrom(src => src.Active));
            Mapper.CreateMap<DayTypeDTO, DayType>().ForMember(o => o.Active, opt => opt.MapFrom(src => src.IsActive))
                .ForMember(o => o.UpdateNumber, opt => opt.Ignore());
            Mapper.CreateMap<RosterTimeSpan, RosterTimeSpanDTO>();
            Mapper.CreateMap<RosterDateTime, RosterDateTimeDTO>();
            Mapper.CreateMap<Leave, LeaveDTO>();

            // The approving user is reduced to its Id.
            Mapper.CreateMap<CalendarEmployee, CalendarEmployeeDTO>().ForMember(
                o => o.ApprovedBy, 
                opt => opt.MapFrom(src => src.ApprovedBy.Id));
            Mapper.CreateMap<CalendarPublic, CalendarPublicDTO>();

            Mapper.CreateMap<EmployeeLeaveRequest, EmployeeLeaveRequestDTO>().ForMember(
                o => o.EmployeeId, 
                opt => opt.MapFrom(src => src.Employee.Id));
            // The Employee is rebuilt as a stub holding only the EmployeeId. Its other members
            // keep their defaults, and IsNotificationBlocked is not taken from the contract.
            Mapper.CreateMap<EmployeeLeaveRequestDTO, EmployeeLeaveRequest>().ForMember(
                o => o.IsNotificationBlocked, 
                opt => opt.Ignore()).ForMember(
                    o => o.Employee, 
                    opt =>
                    opt.MapFrom(src => new Employee { Id = src.EmployeeId }));

            // SuperAreaId is renamed to ParentId.
            Mapper.CreateMap<Area, AreaDataContract>().ForMember(
                o => o.ParentId, 
                opt => opt.MapFrom(src => src.SuperAreaId));

            Mapper.CreateMap<Roster, RosterDTO>();
            // Worked is renamed to IsWorked.
            Mapper.CreateMap<RosterDetail, RosterDetailDTO>().ForMember(
                o => o.IsWorked, 
                opt => opt.MapFrom(src => src.Worked));
            Mapper.CreateMap<RosterTimeSpanDTO, RosterTimeSpan>();

            Mapper.CreateMap<EmployeeMessage, EmployeeMessageDTO>();
            // RecipientType is not taken from the contract.
            Mapper.CreateMap<EmployeeMessageRecipientDTO, EmployeeMessageRecipient>().ForMember(
                o => o.RecipientType, 
                opt => opt.Ignore());
            Mapper.CreateMap<EmployeeMessageRecipient, EmployeeMessageRecipientDTO>();
            // AfterMap runs after the ordinary members are copied. Each recipient is converted
            // through the static Mapper with the recipient map above, then added with
            // AddRecipient. Recipients must not be null, or the foreach throws.
            Mapper.CreateMap<EmployeeMessageDTO, EmployeeMessage>().AfterMap(
                (s, d) =>
                    {
                        foreach (var o in s.Recipients)
                        {
                            d.AddRecipient(AutoMapper.Mapper.Map<EmployeeMessageRecipient>(o));
                        }
                    });

            Mapper.CreateMap<KioskBreakRequestDTO, KioskBreakRequest>();
            Mapper.CreateMap<KioskActivityRequestDTO, KioskActivityRequest>();

            Mapper.CreateMap<RosterDetailSummary, RosterDetailSummaryDTO>();

            // The Site is reduced to its Id.
            Mapper.CreateMap<CalendarBlockedRange, CalendarBlockedRangeDTO>().ForMember(
                o => o.SiteId, 
                opt => opt.MapFrom(src => src.Site.Id));

            Mapper.CreateMap<SimpleEmployee, SimpleEmployeeDTO>();
            // AuditRequestType is renamed to RequestType.
            Mapper.CreateMap<EmployeeLeaveAuditLog, EmployeeLeaveAuditLogDTO>().ForMember(o => o.RequestType, opt => opt.MapFrom(src => src.AuditRequestType));
            Mapper.CreateMap<EmployeeAvailabilityRecord, EmployeeAvailabilityRecordDTO>();
            });
        }

        #endregion
    }
}
