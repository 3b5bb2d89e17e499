/*
 * Pairs an integer id with a display name. ToString returns the name, so list controls show it,
 * and getID returns the id. The parameterless constructor sets id -1 and an empty name.
 */
using Microsoft.Win32;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace PCAxxessUpdater
{
    class LocalizedAddCamField
    {
        protected int       id;
        protected string    localizedName;

        public LocalizedAddCamField(int id, string localizedName)
        {
            this.id = id;
            this.localizedName = localizedName;
        }

        public LocalizedAddCamField()
        {
            this.id = -1;
            this.localizedName = "";
        }

        public int getID()
        {
            return this.id;
        }

        public override string ToString()
        {
            return this.localizedName;
        }
    };
}
