/*
 * Reads the player count typed into the start window, opens a Game with it and hides this window.
 * The Game shows the window again when it closes.
 */
namespace GameGUI
{
    public partial class StartMenu : Form
    {
        public StartMenu()
        {
            InitializeComponent();
        }

        private void btnStartGame_Click(object sender, EventArgs e)
        {
            try
            {
                int numberOfPlayers;
                
                // Only a parseable integer gets through. Range checks are left to the Game and
                // Rummy constructors.
                if(!int.TryParse(txtNumberOfPlayers.Text, out numberOfPlayers))
                {
                    throw new ArgumentException("Please, enter a valid number of Players.");
                }
                Game newGame = new Game(numberOfPlayers, this);
                newGame.Show();
                Visible = false;
            }
            catch(Exception ex) // Best general case to show user.
            {
                // Both a bad entry and any exception from building the Game end here, titled with
                // the exception's type name.
                MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
