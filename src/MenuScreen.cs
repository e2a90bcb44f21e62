using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hardcore_Sinkopation
{
    /// <summary>
    /// One menu page: a background and its gadgets. Update draws them and records which link or
    /// action button was clicked on this frame.
    /// </summary>
    public class MenuScreen
    {
        private List<GUIGadget> gadgetList;
        private Texture2D backgroundTexture;
        private Rectangle backgroundRect;
        private MenuScreen returnMenu;
        private MenuAction returnAction;
        private object tag;

        public MenuScreen()
        {
            this.gadgetList = new List<GUIGadget>();
        }

        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        /// <summary>
        /// The screen a clicked link button leads to on this frame, or null.
        /// </summary>
        public MenuScreen ReturnMenu
        {
            get { return this.returnMenu; }
        }

        /// <summary>
        /// The action of a clicked action button on this frame, or None.
        /// </summary>
        public MenuAction ReturnAction
        {
            get { return this.returnAction; }
        }

        public void AddLabel(Label label)
        {
            this.gadgetList.Add(label);
        }

        public void AddButtonLink(Button button, MenuScreen link)
        {
            button.Type = ButtonType.Link;
            button.Tag = link;
            this.gadgetList.Add(button);
        }

        public void AddButtonAction(Button button, MenuAction action)
        {
            button.Type = ButtonType.Action;
            button.Tag = action;
            this.gadgetList.Add(button);
        }

        public void setBackgroundTexture(string name)
        {
            this.backgroundTexture = TextureManager.GetInstance().Load(name);
        }

        public void setBackgroundSize(int x, int y, int width, int height)
        {
            this.backgroundRect = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Must run between SpriteBatch Begin and End.
        /// </summary>
        public void Update(SpriteBatch spriteBatch, SpriteFont font)
        {
            this.returnMenu = null;
            this.returnAction = MenuAction.None;

            spriteBatch.Draw(this.backgroundTexture, this.backgroundRect, Color.White);

            foreach (GUIGadget gadget in this.gadgetList)
            {
                gadget.Handle();
                gadget.Draw(spriteBatch, font);

                if (gadget.GadgetType == GadgetType.Button && ((Button)gadget).Clicked)
                {
                    if (((Button)gadget).Type == ButtonType.Link)
                        this.returnMenu = (MenuScreen)gadget.Tag;
                    else
                        this.returnAction = (MenuAction)gadget.Tag;
                }
            }
        }
    }
}
