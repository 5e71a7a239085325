using System;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Xunit;

namespace Workforce.Tests
{
    public class CoreTests
    {
        private class PromptCommand : Command
        {
            private readonly IConfiguration configuration;

            public PromptCommand(IConfiguration configuration)
            {
                this.configuration = configuration;
            }

            public Guid SiteId
            {
                get { return (Guid)GetParameter("siteId", Guid.Empty); }
                set { SetParameter("siteId", value); }
            }

            protected override CommandResult DoExecuteWithResult()
            {
                if (SiteId == Guid.Empty) return CommandResult.NewWarningCommandResult();
                return new CommandResult(new Status(Severity.Success), configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
            }
        }

        [Fact]
        public void CommandBuiltByTheContainerExecutesWithItsParameters()
        {
            Guid group = Guid.NewGuid();
            IConfiguration configuration = new BaseConfiguration();
            configuration.SetProperty(SiteSettingConfigSwitches.GroupId, group);
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);

            PromptCommand command = IoC.Resolve<PromptCommand>();
            Assert.Equal(Severity.Warning, command.ExecuteWithResult().Status.Severity);

            command.SiteId = Guid.NewGuid();
            CommandResult result = command.ExecuteWithResult();
            Assert.Equal(Severity.Success, result.Status.Severity);
            Assert.Equal(group, result.Value);
        }
    }
}
