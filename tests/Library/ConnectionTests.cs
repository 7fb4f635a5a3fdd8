/*
 * Runs a full session cycle against the shared service. A wrong password returns false and leaves
 * IsConnected false. The right one loads the profile and allows Reconnect. After Close, a saved
 * session token no longer works.
 */
using System;
using RalnoTo;
using Xunit;

namespace Tests.Library
{
    /// <summary>
    /// Tests in the service collection share one ServiceFixture, so they all use the same running
    /// service.
    /// </summary>
    [Collection("service")]
    public class ConnectionTests
    {
        private readonly ServiceFixture _service;

        public ConnectionTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void SignInRenewAndClose()
        {
            var refused = _service.NewConnection();
            Assert.False(refused.Connect("anna.berg", "wrong"));
            Assert.False(refused.IsConnected);

            var connection = _service.NewConnection();
            Assert.True(connection.Connect("anna.berg", "Secret-1"));
            Assert.Equal("Anna Berg", connection.UserInfo.ProfileName);
            connection.Reconnect();

            string token = connection.SessionToken;
            connection.Close();
            Assert.False(connection.IsConnected);
            // The cancelled session is refused by the service.
            connection.SessionToken = token;
            Assert.ThrowsAny<Exception>(() => connection.UserInfo);
        }
    }
}
