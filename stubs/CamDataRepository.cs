// Stand-in for the IXVANOR.CamData.Repository client library of the tool data server (not served
// by a registry). The GlobalLine service is a sign-in server and is not rebuilt: Connect refuses
// an empty password and accepts any other, without calling any network address.
using System;
using IXVANOR.CamData.Repository.Contracts;

namespace IXVANOR.CamData.Repository.Contracts
{
    public interface ICamDataRepository
    {
    }
}

namespace IXVANOR.CamData.Repository
{
    /// <summary>
    /// The repository of a local or local-network tool database.
    /// </summary>
    public class CamDataRepositoryV4 : ICamDataRepository
    {
        public CamDataRepositoryV4(string iniFilePath, string masterExtSysId, string destExtSysId, string solidConverterExtSysId, bool debugMode)
        {
        }

        public CamDataRepositoryV4(string configFilePath, bool debugMode)
        {
        }
    }

    /// <summary>
    /// The repository of the online GlobalLine service, reached after a sign-in.
    /// </summary>
    public class CamDataRepositoryGlobalLine : ICamDataRepository
    {
        private readonly string _password;

        public CamDataRepositoryGlobalLine(string configFilePath, string username, string password, bool debugMode)
        {
            _password = password;
        }

        public CamDataRepositoryGlobalLine(string loginServiceAddress, string interfaceModule, string username, string password, bool debugMode,
            string proxyMode, string proxyAddress, string proxyUsername, string proxyPassword, string proxyDomain)
        {
            _password = password;
        }

        public void Connect()
        {
            if (string.IsNullOrEmpty(_password))
            {
                throw new UnauthorizedAccessException("The sign-in was refused: no password was given.");
            }
        }
    }
}
