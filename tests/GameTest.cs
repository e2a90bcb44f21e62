using System;
using System.IO;
using System.Reflection;
using Hardcore_Sinkopation;
using Xunit;

// MonoGame runs one Game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hardcore_Sinkopation.Tests
{
    /// <summary>
    /// Starts the game as Program does, up to its first frame, which runs LoadContent.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        protected HardcoreSink game;

        protected GameTest()
        {
            game = new HardcoreSink();
            game.RunOneFrame();
        }

        public void Dispose()
        {
            game.Dispose();
        }

        protected Level Load(Level level, string file)
        {
            level.LoadFromXMLFile(Directory.GetCurrentDirectory() + "//Levels//" + file);
            return level;
        }

        protected T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = null;
            while (field == null)
            {
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                type = type.BaseType;
            }
            return (T)field.GetValue(owner);
        }
    }
}
