using System;
using System.IO;
using PhoneIIModles.User;
using Xunit;

// Every test changes the working directory, which the data layer's paths are relative to.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoneIIModles.Tests
{
    /// <summary>
    /// Runs each test in a fresh working directory whose DATA/ holds a copy of the shipped user file.
    /// </summary>
    public abstract class DataDirectory : IDisposable
    {
        private readonly string _previous = Directory.GetCurrentDirectory();
        private readonly string _directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        protected DataDirectory()
        {
            Directory.CreateDirectory(Path.Combine(_directory, "DATA"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "DATA")))
            {
                File.Copy(file, Path.Combine(_directory, "DATA", Path.GetFileName(file)));
            }
            Directory.SetCurrentDirectory(_directory);
        }

        protected static UserInfo Register(string number, string password)
        {
            UserInfo user = new UserInfo(Guid.NewGuid(), "nick" + number, number, password);
            string msg;
            Assert.True(new UserFactory().AddUser(user, out msg));
            Assert.Equal("注册成功！", msg);
            return user;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(_directory, true);
        }
    }
}
