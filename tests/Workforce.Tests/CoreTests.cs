using System;
using Workforce.LorlaTor.Services.Commands;
using Xunit;

namespace Workforce.Tests
{
    public class CoreTests
    {
        private class PromptCommand : Command
        {
            public Guid SiteId
            {
                get { return (Guid)GetParameter("siteId", Guid.Empty); }
                set { SetParameter("siteId", value); }
            }

            protected override CommandResult DoExecuteWithResult()
            {
                return SiteId == Guid.Empty ? CommandResult.NewWarningCommandResult() : new CommandResult(new Status(Severity.Success), SiteId);
            }
        }

        [Fact]
        public void CommandExecutesWithItsParameters()
        {
            PromptCommand command = new PromptCommand();
            Assert.Equal(Severity.Warning, command.ExecuteWithResult().Status.Severity);

            Guid site = Guid.NewGuid();
            command.SiteId = site;
            CommandResult result = command.ExecuteWithResult();
            Assert.Equal(Severity.Success, result.Status.Severity);
            Assert.Equal(site, result.Value);
        }
    }
}
