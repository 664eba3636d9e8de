// Replacement of the persist service: the resources are read from the text file that the
// environment variable PERSIST_FILE names, one attribute a line: "<resource path> <attribute
// number> <value>", the value being the rest of the line (it may be empty).
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Persisti
{
    public interface IPersist
    {
        IServerSession RegisterClient(string clientName);
    }

    public interface IServerSession
    {
        IResource GetResourceByPath(string path, out bool found);
        void UnregisterClient();
    }

    public interface IResource
    {
        bool GetBooleanAttribute(int attribute);
        string GetStringAttribute(int attribute);
        int GetIntAttribute(int attribute);
    }

    public static class PersistConnector
    {
        public static IPersist Connect()
        {
            return new PersistFile(Environment.GetEnvironmentVariable("PERSIST_FILE"));
        }

        private class PersistFile : IPersist, IServerSession
        {
            private readonly Dictionary<string, Resource> mResources = new Dictionary<string, Resource>();

            public PersistFile(string fileName)
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] parts = line.Split(' ', 3);
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    if (!mResources.ContainsKey(parts[0]))
                    {
                        mResources[parts[0]] = new Resource();
                    }
                    mResources[parts[0]].mAttributes[int.Parse(parts[1])] = parts.Length > 2 ? parts[2] : "";
                }
            }

            public IServerSession RegisterClient(string clientName)
            {
                return this;
            }

            public IResource GetResourceByPath(string path, out bool found)
            {
                Resource resource;
                found = mResources.TryGetValue(path, out resource);
                return resource;
            }

            public void UnregisterClient()
            {
            }
        }

        private class Resource : IResource
        {
            internal readonly Dictionary<int, string> mAttributes = new Dictionary<int, string>();

            public bool GetBooleanAttribute(int attribute) { return bool.Parse(mAttributes[attribute]); }
            public string GetStringAttribute(int attribute) { return mAttributes[attribute]; }
            public int GetIntAttribute(int attribute) { return int.Parse(mAttributes[attribute]); }
        }
    }
}
