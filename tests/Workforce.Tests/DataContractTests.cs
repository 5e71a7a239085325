using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Workforce.LorlaTor.Core;
using WorkforceServer.WCF;
using WorkforceServer.WCF.DataContracts;
using Xunit;

namespace Workforce.Tests
{
    public class DataContractTests
    {
        static DataContractTests()
        {
            AutoMapperConfigurator.Configure();
        }

        [Fact]
        public void EmployeeMapsUserClassificationAccountAndDates()
        {
            var employee = new Employee
            {
                Id = Guid.NewGuid(),
                FirstName = "Ann",
                AccountNo = "12345678",
                StartDate = new DateTime(2024, 3, 5, 14, 7, 9),
                SecurityUser = new SecurityUser { Id = Guid.NewGuid() },
                DefaultArea = new Area { Id = Guid.NewGuid(), SuperAreaId = Guid.NewGuid() },
                DefaultClassification = new EmployeeTypeClassification
                {
                    EmployeeType = new EmployeeType { Id = Guid.NewGuid() },
                    WageClassification = new WageClassification { Id = Guid.NewGuid() }
                }
            };

            var dto = Mapper.Map<EmployeeDTO>(employee);

            Assert.Equal("Ann", dto.FirstName);
            Assert.Equal(employee.SecurityUser.Id, dto.SecUserId);
            Assert.Equal("12345678", dto.AccountNumber);
            Assert.Equal(employee.DefaultClassification.EmployeeType.Id, dto.DefaultClassification.EmployeeTypeId);
            Assert.Equal(employee.DefaultClassification.WageClassification.Id, dto.DefaultClassification.WageRateClassificationId);
            Assert.Equal(employee.DefaultArea.SuperAreaId, dto.DefaultArea.ParentId);
            Assert.Equal("2024-03-05 14:07:09", dto.StartDate);
            Assert.Equal(string.Empty, dto.TerminationDate);
        }

        [Fact]
        public void DayTypeActiveTravelsAsIsActiveAndUpdateNumberStaysOnTheServer()
        {
            var dto = Mapper.Map<DayTypeDTO>(new DayType { Id = 3, Description = "Annual", Active = true });
            Assert.True(dto.IsActive);

            var existing = new DayType { UpdateNumber = 7, Active = true };
            dto.IsActive = false;
            Mapper.Map(dto, existing);

            Assert.False(existing.Active);
            Assert.Equal("Annual", existing.Description);
            Assert.Equal(7, existing.UpdateNumber);
        }

        [Fact]
        public void RosterDetailWorkedTravelsAsIsWorked()
        {
            var detail = new RosterDetail { Id = Guid.NewGuid(), Worked = true, RosterDetailDate = new DateTime(2024, 1, 2) };

            var dto = Mapper.Map<RosterDetailDTO>(detail);

            Assert.True(dto.IsWorked);
            Assert.Equal("2024-01-02 00:00:00", dto.RosterDetailDate);
        }

        [Fact]
        public void FingerprintFeaturesTravelAsBase64AndBadTextFails()
        {
            var print = new Fingerprint { Id = Guid.NewGuid(), FingerId = 2, Features = new byte[] { 1, 2, 250 } };

            var dto = Mapper.Map<FingerprintDTO>(print);
            Assert.Equal("AQL6", dto.Features);
            Assert.Equal(new byte[] { 1, 2, 250 }, Mapper.Map<Fingerprint>(dto).Features);

            dto.Features = "not base64!";
            var error = Assert.Throws<AutoMapperMappingException>(() => Mapper.Map<Fingerprint>(dto));
            Assert.IsType<FormatException>(error.GetBaseException());
        }

        [Fact]
        public void SecUserFromClientLeavesServerFieldsAndDecodesAccessKey()
        {
            var user = new SecurityUser { Password = "hash", PointOfSaleUser = "pos", UpdateNumber = 4, Group = new SecurityGroup { UpdateNumber = 9 } };
            var dto = new SecUserDTO
            {
                UserName = "ann",
                Group = new SecurityGroupDTO { Description = "Managers", AccessKey = Convert.ToBase64String(new byte[] { 0xFF, 1 }) }
            };

            Mapper.Map(dto, user);

            Assert.Equal("ann", user.UserName);
            Assert.Equal("hash", user.Password);
            Assert.Equal("pos", user.PointOfSaleUser);
            Assert.Equal(4, user.UpdateNumber);
            Assert.Equal(new byte[] { 0xFF, 1 }, user.Group.AccessKey);
            Assert.Equal(dto.Group.AccessKey, Mapper.Map<SecUserDTO>(user).Group.AccessKey);
        }

        [Fact]
        public void MessageFromClientAddsEachRecipientOnce()
        {
            var dto = new EmployeeMessageDTO
            {
                Subject = "Roster",
                MessageDate = "2024-03-05 14:07:09",
                MessageExpiry = "2024-03-12 00:00:00",
                RetractedDate = "2024-03-06 00:00:00",
                Recipients = new List<EmployeeMessageRecipientDTO>
                {
                    new EmployeeMessageRecipientDTO { Id = Guid.NewGuid(), Description = "Ann", LastActionDate = "2024-03-05 15:00:00" },
                    new EmployeeMessageRecipientDTO { Id = Guid.NewGuid(), Description = "Bob", LastActionDate = "2024-03-05 16:00:00" }
                }
            };

            var message = Mapper.Map<EmployeeMessage>(dto);

            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), message.MessageDate);
            Assert.Equal(new[] { "Ann", "Bob" }, message.Recipients.Select(r => r.Description));
            Assert.Equal(2, Mapper.Map<EmployeeMessageDTO>(message).Recipients.Count);
        }

        [Fact]
        public void LeaveAuditLogSendsItsRequestTypeAndLeaveRequestCarriesTheEmployeeId()
        {
            var log = new EmployeeLeaveAuditLog { AuditRequestType = LeaveRequestAuditType.Removed, Employee = new SimpleEmployee(new Employee { Id = Guid.NewGuid() }) };
            var logDto = Mapper.Map<EmployeeLeaveAuditLogDTO>(log);
            Assert.Equal((int)LeaveRequestAuditType.Removed, logDto.RequestType);
            Assert.Equal(log.Employee.Id, logDto.Employee.Id);

            var request = Mapper.Map<EmployeeLeaveRequest>(new EmployeeLeaveRequestDTO
            {
                EmployeeId = Guid.NewGuid(),
                ApprovalStatus = (int)EmployeeLeaveRequestApprovalStatus.Approved,
                RequestedDateTime = "2024-03-05 09:00:00",
                ApprovalDateTime = "2024-03-05 10:00:00",
                FromDateTime = "2024-04-01 00:00:00",
                ToDateTime = "2024-04-02 00:00:00"
            });
            Assert.NotEqual(Guid.Empty, request.Employee.Id);
            Assert.Equal(EmployeeLeaveRequestApprovalStatus.Approved, request.ApprovalStatus);
            Assert.Equal(new DateTime(2024, 4, 1), request.FromDateTime);
        }
    }
}
