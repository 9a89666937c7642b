using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace DarkConquest.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheWindowCountsDownAndBeginsPlay()
        {
            using (var game = Game.Start(play: false))
            {
                Assert.Equal(1920, Game.Call(() => game.Form.Width));
                Assert.Equal(1200, Game.Call(() => game.Form.Height));
                Assert.Equal("Dark Conquest - Easy Mode", game.Text("welcome"));
                Assert.Equal(100, Game.Call(() => game.Form.Controls.Cast<Control>().Count(c => c.Name == "star")));
                Assert.True(game.Get<bool>("_isCountingDown"));
                Assert.True(game.Visible("startGameTimer"));
                Assert.Equal(PlaybackState.Playing, Game.Static<WaveOut>("_waveOutDevice").PlaybackState);

                game.WaitFor(() => !game.Get<bool>("_paused"));
                Assert.False(game.Visible("startGameTimer"));
                Assert.False(game.Visible("welcome"));
                Assert.Equal(400 - 25 * 30, Game.Call(() => game.Get<PictureBox>("_bossIntro").Top));

                game.WaitFor(() => game.Text("timeElapsedCounter") == "00:01");
                game.WaitFor(() => game.Text("playerMessage") == "Mission objective: Destroy everything" && game.Visible("playerMessage"));
            }
        }
    }
}
