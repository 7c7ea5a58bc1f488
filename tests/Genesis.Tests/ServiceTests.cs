using System;
using System.IO;
using System.ServiceModel;
using Genesis.Web.Services;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// Calls the stand-in service through GenesisServiceClient at the address in App.config.
	/// </summary>
	public class ServiceTests : IDisposable
	{
		#region Fields
		private readonly ServiceHost host;
		private readonly GenesisServiceClient client = new GenesisServiceClient();
		#endregion

		public ServiceTests()
		{
			string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			this.host = GenesisService.Program.Start(this.client.Endpoint.Address.Uri.ToString(), data);
		}

		public void Dispose()
		{
			this.client.Abort();
			this.host.Close();
		}

		[Fact]
		public void VersionRequestReturnsTheServiceVersion()
		{
			CurrentVersionResponse version = Assert.IsType<CurrentVersionResponse>(this.client.Request(new CurrentVersionRequest()));

			Assert.Equal(new Version(2, 5, 0, 0), new Version(version.Major, version.Minor, version.Build, version.Revision));
			Assert.Equal(RevisionType.Release, version.Stage);
		}

		[Fact]
		public void UserCheckGivesTheIdOnlyForTheRightPassword()
		{
			ServiceResponse known = this.client.Request(new UserCheckRequest() { Username = "mapper", Password = "secret" });
			ServiceResponse wrong = this.client.Request(new UserCheckRequest() { Username = "mapper", Password = "guess" });

			Assert.Equal("6F9619FF-8B86-D011-B42D-00C04FC964FF", Assert.IsType<GuidCodeResponse>(known).Guid);
			Assert.False(string.IsNullOrEmpty(Assert.IsType<ErrorResponse>(wrong).Message));
		}

		[Fact]
		public void StoppedServiceFailsWithACommunicationException()
		{
			this.host.Close();

			Assert.ThrowsAny<CommunicationException>(() => this.client.Request(new CurrentVersionRequest()));
		}
	}
}
