/*
 * Base level that loads a timed note chart into a table keyed by tick, from XML or comma-separated
 * text. On each tick it spawns that tick's note as a falling Collectable or Obstacle in the game's
 * display list. It also holds the level's background lists and handles player collisions by type,
 * with a score hook and a fullscreen flash. When the note count runs out it calls
 * OnLastNoteSpawned so a subclass can choose the next level. A chart must be loaded before the
 * first Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;


using Microsoft.Xna.Framework;
namespace Hardcore_Sinkopation
{
    public class Level
    {
        /// <summary>
        /// Chart types are matched by number: 2 is OBSTACLE and 3 is COLLECTABLE, while 0 and 1
        /// spawn nothing.
        /// </summary>
        public enum GameObjectType
        {
            NONE,
            PLAYER,
            OBSTACLE,
            COLLECTABLE
        }
        protected class LevelElement
        {
            public string Name { get; set; }
            public string Element { get; set; }

            public LevelElement(string name, string element)
            {
                Name = name;
                Element = element;
            }
        }

        /// <summary>
        /// One note: its tick, column, fall speed and kind, plus every child element of its XML
        /// Note as name/value text. That dictionary becomes the spawned object's OptionalElements.
        /// </summary>
        protected class LevelData
        {
            public GameObjectType Type { get; set; }
            public int TrackColumn { get; set; }
            public float Speed { get; set; }
            public int Time { get; set; }
            public Dictionary<string, string> optionalElements = new Dictionary<string, string>();

            public LevelData() { }
        }

        /// <summary>
        /// These index a comma-separated line in the text format.
        /// </summary>
        private const int TIMECOLUMN = 0;
        private const int TYPECOLUMN = 1;
        private const int POSITIONCOLUMN = 2;
        private const int SPEEDCOLUMN = 3;
        /// <summary>
        /// Column x is 340 + column * 100, so column 0 is at 340, column 5 at 840, and 940 closes
        /// the sixth column.
        /// </summary>
        public const int COLUMNSTART = 340;
        public const int COLUMNEND = 940;
        public const int COLUMNWIDTH = 100;

        /// <summary>
        /// Counts notes still to spawn; when it reaches zero, OnLastNoteSpawned picks the next
        /// stage.
        /// </summary>
        int noteCounter = 0;
        /// <summary>
        /// Update runs 20 times per tick, and this stops a note from spawning more than once.
        /// </summary>
        private int last_spawn_tick = -1;
        private string obstacleTextureName = "";
        private string collectTextureName = "";

        /// <summary>
        /// Texture paths for spawned objects, read from the Level element.
        /// </summary>
        private string collectable;
        private string obstacle;

        /// <summary>
        /// Gets one entry for each collectable spawned, and PsychedelicLevel walks these entries to
        /// move collectables.
        /// </summary>
        protected List<AISystem> AIHandlers;

        public LevelBackground_t backgroundData;

        /// <summary>
        /// Note table keyed by tick. The XML loader keeps only the first note for a given tick.
        /// </summary>
        protected Dictionary<int, LevelData> levelInformation;

        protected HardcoreSink handcoreSinkGame;

        public Level(HardcoreSink game)
        {
            handcoreSinkGame = game;
            levelInformation = new Dictionary<int, LevelData>();
            backgroundData = new LevelBackground_t();
            AIHandlers = new List<AISystem>();
        }

        /// <summary>
        /// Always returns true when it returns. A missing file, a Level without a Collectable or
        /// Obstacle element, or a Note lacking type, time, speed or column throws instead.
        /// </summary>
        public bool LoadFromXMLFile(string filename)
        {

            XDocument xmldoc = XDocument.Load(filename);


            List<string> collect = (from obj in xmldoc.Descendants("Level")
                 select obj.Element("Collectable").Value).ToList();
            // Only the first Level element's values are used.
            collectable = collect[0];


            List<string> obst = (from obj in xmldoc.Descendants("Level")
                select obj.Element("Obstacle").Value).ToList();
            obstacle = obst[0];


            // Intro backgrounds come from each Intro's Path child, and loop backgrounds from each
            // Loop's own text. Both searches cover the whole document.
            backgroundData.introList = (from intro in xmldoc.Descendants("Intro") select new Background(intro.Element("Path").Value)).ToList();
            backgroundData.loopList = (from intro in xmldoc.Descendants("Loop") select new Background(intro.Value)).ToList();

            List<XElement> list = (from element in xmldoc.Descendants("Note")
                                     select element).ToList();

            List<LevelData> dataList = new List<LevelData>();
            LevelData newLevelData;
            foreach (XElement element in list)
            {
                newLevelData = new LevelData();
                // Each node is cast to XElement, so text directly inside a Note throws, and so
                // does a repeated child name, from Dictionary.Add.
                foreach(XElement optionEle in element.Nodes())
                {
                    newLevelData.optionalElements.Add(optionEle.Name.LocalName, optionEle.Value);
                }

                // A Note with no child elements is skipped.
                if(newLevelData.optionalElements.Count > 0)
                {
                    newLevelData.Type = (GameObjectType)int.Parse(newLevelData.optionalElements["type"]);
                    newLevelData.Time = int.Parse(newLevelData.optionalElements["time"]);
                    newLevelData.Speed = float.Parse(newLevelData.optionalElements["speed"]);
                    newLevelData.TrackColumn = int.Parse(newLevelData.optionalElements["column"]);
                    dataList.Add(newLevelData);
                }
                
            }
            
            // For duplicate times the first note in document order wins: two notes at time 12
            // spawn only the first.
            foreach (LevelData element in dataList)
            {
                if (!levelInformation.ContainsKey(element.Time))
                {
                    levelInformation.Add(element.Time, element);
                }
            }

            // Set after duplicates are dropped, so it counts distinct times.
            noteCounter = levelInformation.Count;

            return true;
        }
        /// <summary>
        /// Each line is time,type,column,speed. Unlike the XML loader, a duplicate time throws
        /// here, and these notes carry no optional elements.
        /// </summary>
        public bool LoadFromTextFile(string filename)
        {
            using(StreamReader reader = new StreamReader(filename))
            {
                while(!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    string[] array = line.Split(',');

                    int time                 = int.Parse(array[TIMECOLUMN]);
                    LevelData data = new LevelData();
                    data.Type               = (GameObjectType)int.Parse(array[TYPECOLUMN]);
                    data.Speed              = float.Parse(array[SPEEDCOLUMN]);
                    data.TrackColumn = int.Parse(array[POSITIONCOLUMN]);

                    levelInformation.Add(time, data);
                }
            }
            noteCounter = levelInformation.Count;
            return true;
        }
        /// <summary>
        /// gameTime is the level tick from the game, not seconds.
        /// </summary>
        public virtual void Update(int gameTime)
        {
            // Is there an object at that time?
            if(last_spawn_tick != gameTime)
            {
                if(levelInformation.ContainsKey(gameTime))
                {
                    last_spawn_tick = gameTime;
                    LevelData data = levelInformation[gameTime];

                    // Decremented before the spawn, so the last note calls OnLastNoteSpawned and
                    // is then still spawned into the shared display list. With three notes the
                    // hook runs on the third.
                    noteCounter--;
                    if(noteCounter <= 0)
                    {
                        OnLastNoteSpawned(handcoreSinkGame.Player.Score);
                    }

                    switch(data.Type)
                    {
                        case GameObjectType.COLLECTABLE:
                            {
                                // Spawned at y -100, above the top edge, at its column's x: column
                                // 2 gives x 540.
                                Collectable object_temp = spawnCollectable(new Vector2(COLUMNSTART + data.TrackColumn * COLUMNWIDTH, -100), data.Speed);
                                // The object gets the note's own dictionary, not a copy.
                                object_temp.OptionalElements = data.optionalElements;
                                object_temp.Track = data.TrackColumn;

                                // Only collectables get an AISystem entry.
                                AIHandlers.Add(new AISystem(handcoreSinkGame.Player, object_temp));

                                handcoreSinkGame.DisplayList.Add(object_temp);
                                AudioWrapper.GetAudioWrapper().Bright((uint)data.TrackColumn);
                                
                                break;
                            }

                        case GameObjectType.OBSTACLE:
                            {
                                Obstacle object_temp = spawnObstacle(new Vector2(COLUMNSTART + data.TrackColumn * COLUMNWIDTH, -100), data.Speed);
                                object_temp.Track = data.TrackColumn;
                                object_temp.OptionalElements = data.optionalElements;
                                handcoreSinkGame.DisplayList.Add(object_temp);
                                AudioWrapper.GetAudioWrapper().Dark((uint)data.TrackColumn);
                                break;
                            }
                    }
                }
            }
           
        }
        /// <summary>
        /// Compares exact types, so a subclass of Collectable or Obstacle matches neither branch.
        /// The score hook runs before the flash colour is set.
        /// </summary>
        public void OnCollision(Player p, GameObject obj)
        {
            if(obj.GetType() == typeof(Collectable))
            {
                OnCollectableHit(p, (Collectable)obj);

                handcoreSinkGame.fullscreen_flash.Fill = new Color(255, 196, 32);
                handcoreSinkGame.fullscreen_flash.Pulse(12.0f);
            }
            else if(obj.GetType() == typeof(Obstacle))
            {
                OnObstacleHit(p, (Obstacle)obj);

                handcoreSinkGame.fullscreen_flash.Fill = new Color(255, 0, 0);
                handcoreSinkGame.fullscreen_flash.Pulse(12.0f);
            }
        }
        public virtual void OnCollectableHit(Player p, Collectable c)
        {

        }
        public virtual void OnObstacleHit(Player p, Obstacle o)
        {
            // Any obstacle hit sets the player's speed to 100 and plays the hit animation.
            // Subclasses call this before changing the score.
            p.speed = 100;
            p.PlayAnimation(AnimationLength.PLAYERHIT);
        }
        public virtual void OnLastNoteSpawned(int currentScore)
        {

        }
        /// <summary>
        /// Position is set before Load, which then places both rectangles there. The texture path
        /// comes from the level's XML.
        /// </summary>
        public virtual Collectable spawnCollectable(Vector2 pos, float speed)
        {
            Collectable c = new Collectable(handcoreSinkGame.Content);
            c.Position = pos;
            c.Speed = speed;
            c.Load(collectable);
            return c;
        }
        public virtual Obstacle spawnObstacle(Vector2 pos, float speed)
        {
            Obstacle c = new Obstacle(handcoreSinkGame.Content);
            c.Position = pos;
            c.Speed = speed;
            c.Load(obstacle);
            return c;
        }
    }
}
