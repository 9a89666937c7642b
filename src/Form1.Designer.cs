namespace DarkConquest
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            playerMessage = new System.Windows.Forms.Label();
            newGameHeader = new System.Windows.Forms.Label();
            pauseGame = new System.Windows.Forms.Label();
            pictureSoundOff = new System.Windows.Forms.PictureBox();
            timeElapsedCounter = new System.Windows.Forms.Label();
            timeElapsed = new System.Windows.Forms.Label();
            statusKillsCounter = new System.Windows.Forms.Label();
            statusKills = new System.Windows.Forms.Label();
            statusWeaponFiredCounter = new System.Windows.Forms.Label();
            statusWeaponFired = new System.Windows.Forms.Label();
            gameOverHeader = new System.Windows.Forms.Label();
            forceFieldStatus = new System.Windows.Forms.Label();
            gamePoints = new System.Windows.Forms.Label();
            gamePointsCounter = new System.Windows.Forms.Label();
            ControlLine = new System.Windows.Forms.Label();
            startGameTimer = new System.Windows.Forms.Label();
            welcome = new System.Windows.Forms.Label();
            bossLifeStatus = new System.Windows.Forms.Label();
            shieldDescription = new System.Windows.Forms.Label();
            EnergyStatus = new System.Windows.Forms.Label();
            forceField = new System.Windows.Forms.Label();
            lifeStatusIndicator = new System.Windows.Forms.Label();
            alienWeaponTimer = new System.Windows.Forms.Timer(components);
            bossWeaponTimer = new System.Windows.Forms.Timer(components);
            signUp = new System.Windows.Forms.Label();
            statusInformation = new System.Windows.Forms.Label();
            spareTimer = new System.Windows.Forms.Timer(components);
            pictureBoss = new System.Windows.Forms.PictureBox();
            pictureBossHit = new System.Windows.Forms.PictureBox();
            pictureBossWeaponHit = new System.Windows.Forms.PictureBox();
            pictureBossWeapon = new System.Windows.Forms.PictureBox();
            pictureAlienShip = new System.Windows.Forms.PictureBox();
            pictureSpaceship = new System.Windows.Forms.PictureBox();
            pictureAlienWeapon = new System.Windows.Forms.PictureBox();
            pictureRocketWeapon = new System.Windows.Forms.PictureBox();
            pictureExtraEnergy = new System.Windows.Forms.PictureBox();
            pictureShieldRed = new System.Windows.Forms.PictureBox();
            pictureShieldBlue = new System.Windows.Forms.PictureBox();
            pictureWeapon = new System.Windows.Forms.PictureBox();
            picturePlanet = new System.Windows.Forms.PictureBox();
            pictureShield = new System.Windows.Forms.PictureBox();
            statusDangerousZone = new System.Windows.Forms.Label();
            starTimer = new System.Windows.Forms.Timer(components);
            pictureInformation = new System.Windows.Forms.PictureBox();
            aboutCoder = new System.Windows.Forms.Label();
            aboutHeader = new System.Windows.Forms.Label();
            aboutText = new System.Windows.Forms.Label();
            website = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) pictureSoundOff).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureBoss).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossHit).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossWeaponHit).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossWeapon).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureAlienShip).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureSpaceship).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureAlienWeapon).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureRocketWeapon).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureExtraEnergy).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureShieldRed).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureShieldBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureWeapon).BeginInit();
            ((System.ComponentModel.ISupportInitialize) picturePlanet).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureShield).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureInformation).BeginInit();
            SuspendLayout();
            // 
            // playerMessage
            // 
            playerMessage.AutoSize = true;
            playerMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            playerMessage.ForeColor = System.Drawing.Color.DeepSkyBlue;
            playerMessage.Location = new System.Drawing.Point(19, 90);
            playerMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            playerMessage.Name = "playerMessage";
            playerMessage.Size = new System.Drawing.Size(264, 52);
            playerMessage.TabIndex = 0;
            playerMessage.Text = "GameStatus";
            playerMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            playerMessage.Visible = false;
            // 
            // newGameHeader
            // 
            newGameHeader.AutoSize = true;
            newGameHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 71.99999F);
            newGameHeader.ForeColor = System.Drawing.Color.Gold;
            newGameHeader.Location = new System.Drawing.Point(97, 774);
            newGameHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            newGameHeader.Name = "newGameHeader";
            newGameHeader.Size = new System.Drawing.Size(749, 163);
            newGameHeader.TabIndex = 2;
            newGameHeader.Text = "NewGame";
            newGameHeader.Visible = false;
            // 
            // pauseGame
            // 
            pauseGame.AutoSize = true;
            pauseGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            pauseGame.Location = new System.Drawing.Point(19, 152);
            pauseGame.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            pauseGame.Name = "pauseGame";
            pauseGame.Size = new System.Drawing.Size(169, 52);
            pauseGame.TabIndex = 3;
            pauseGame.Text = "Paused";
            pauseGame.Visible = false;
            // 
            // pictureSoundOff
            // 
            pictureSoundOff.Image = (System.Drawing.Image) resources.GetObject("pictureSoundOff.Image");
            pictureSoundOff.Location = new System.Drawing.Point(1339, 298);
            pictureSoundOff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureSoundOff.Name = "pictureSoundOff";
            pictureSoundOff.Size = new System.Drawing.Size(25, 25);
            pictureSoundOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureSoundOff.TabIndex = 6;
            pictureSoundOff.TabStop = false;
            pictureSoundOff.Visible = false;
            // 
            // timeElapsedCounter
            // 
            timeElapsedCounter.AutoSize = true;
            timeElapsedCounter.BackColor = System.Drawing.Color.Transparent;
            timeElapsedCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            timeElapsedCounter.ForeColor = System.Drawing.Color.DeepSkyBlue;
            timeElapsedCounter.Location = new System.Drawing.Point(211, 1092);
            timeElapsedCounter.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            timeElapsedCounter.Name = "timeElapsedCounter";
            timeElapsedCounter.Size = new System.Drawing.Size(130, 52);
            timeElapsedCounter.TabIndex = 26;
            timeElapsedCounter.Text = "00:00";
            // 
            // timeElapsed
            // 
            timeElapsed.AutoSize = true;
            timeElapsed.BackColor = System.Drawing.Color.Transparent;
            timeElapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            timeElapsed.ForeColor = System.Drawing.Color.Gold;
            timeElapsed.Location = new System.Drawing.Point(19, 1092);
            timeElapsed.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            timeElapsed.Name = "timeElapsed";
            timeElapsed.Size = new System.Drawing.Size(177, 52);
            timeElapsed.TabIndex = 25;
            timeElapsed.Text = "Chrono:";
            // 
            // statusKillsCounter
            // 
            statusKillsCounter.AutoSize = true;
            statusKillsCounter.BackColor = System.Drawing.Color.Transparent;
            statusKillsCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusKillsCounter.ForeColor = System.Drawing.Color.DeepSkyBlue;
            statusKillsCounter.Location = new System.Drawing.Point(488, 1090);
            statusKillsCounter.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            statusKillsCounter.Name = "statusKillsCounter";
            statusKillsCounter.Size = new System.Drawing.Size(46, 52);
            statusKillsCounter.TabIndex = 24;
            statusKillsCounter.Text = "0";
            // 
            // statusKills
            // 
            statusKills.AutoSize = true;
            statusKills.BackColor = System.Drawing.Color.Transparent;
            statusKills.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusKills.ForeColor = System.Drawing.Color.Gold;
            statusKills.Location = new System.Drawing.Point(361, 1088);
            statusKills.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            statusKills.Name = "statusKills";
            statusKills.Size = new System.Drawing.Size(115, 52);
            statusKills.TabIndex = 23;
            statusKills.Text = "Kills:";
            // 
            // statusWeaponFiredCounter
            // 
            statusWeaponFiredCounter.AutoSize = true;
            statusWeaponFiredCounter.BackColor = System.Drawing.Color.Transparent;
            statusWeaponFiredCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusWeaponFiredCounter.ForeColor = System.Drawing.Color.DeepSkyBlue;
            statusWeaponFiredCounter.Location = new System.Drawing.Point(669, 1092);
            statusWeaponFiredCounter.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            statusWeaponFiredCounter.Name = "statusWeaponFiredCounter";
            statusWeaponFiredCounter.Size = new System.Drawing.Size(46, 52);
            statusWeaponFiredCounter.TabIndex = 20;
            statusWeaponFiredCounter.Text = "0";
            // 
            // statusWeaponFired
            // 
            statusWeaponFired.AutoSize = true;
            statusWeaponFired.BackColor = System.Drawing.Color.Transparent;
            statusWeaponFired.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusWeaponFired.ForeColor = System.Drawing.Color.Gold;
            statusWeaponFired.Location = new System.Drawing.Point(545, 1092);
            statusWeaponFired.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            statusWeaponFired.Name = "statusWeaponFired";
            statusWeaponFired.Size = new System.Drawing.Size(134, 52);
            statusWeaponFired.TabIndex = 19;
            statusWeaponFired.Text = "Fired:";
            // 
            // gameOverHeader
            // 
            gameOverHeader.AutoSize = true;
            gameOverHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 71.99999F);
            gameOverHeader.ForeColor = System.Drawing.Color.Gold;
            gameOverHeader.Location = new System.Drawing.Point(19, 630);
            gameOverHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            gameOverHeader.Name = "gameOverHeader";
            gameOverHeader.Size = new System.Drawing.Size(779, 163);
            gameOverHeader.TabIndex = 29;
            gameOverHeader.Text = "Game over";
            gameOverHeader.Visible = false;
            // 
            // forceFieldStatus
            // 
            forceFieldStatus.AutoSize = true;
            forceFieldStatus.BackColor = System.Drawing.Color.Transparent;
            forceFieldStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            forceFieldStatus.ForeColor = System.Drawing.Color.DeepSkyBlue;
            forceFieldStatus.Location = new System.Drawing.Point(1106, 1090);
            forceFieldStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            forceFieldStatus.Name = "forceFieldStatus";
            forceFieldStatus.Size = new System.Drawing.Size(80, 52);
            forceFieldStatus.TabIndex = 30;
            forceFieldStatus.Text = "Off";
            forceFieldStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gamePoints
            // 
            gamePoints.AutoSize = true;
            gamePoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            gamePoints.ForeColor = System.Drawing.Color.Gold;
            gamePoints.Location = new System.Drawing.Point(750, 1092);
            gamePoints.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            gamePoints.Name = "gamePoints";
            gamePoints.Size = new System.Drawing.Size(155, 52);
            gamePoints.TabIndex = 32;
            gamePoints.Text = "Points:";
            // 
            // gamePointsCounter
            // 
            gamePointsCounter.AutoSize = true;
            gamePointsCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            gamePointsCounter.Location = new System.Drawing.Point(899, 1088);
            gamePointsCounter.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            gamePointsCounter.Name = "gamePointsCounter";
            gamePointsCounter.Size = new System.Drawing.Size(46, 52);
            gamePointsCounter.TabIndex = 33;
            gamePointsCounter.Text = "0";
            // 
            // ControlLine
            // 
            ControlLine.BackColor = System.Drawing.Color.DeepSkyBlue;
            ControlLine.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            ControlLine.Location = new System.Drawing.Point(19, 1072);
            ControlLine.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            ControlLine.Name = "ControlLine";
            ControlLine.Size = new System.Drawing.Size(1489, 18);
            ControlLine.TabIndex = 34;
            ControlLine.Text = "_____";
            // 
            // startGameTimer
            // 
            startGameTimer.AutoSize = true;
            startGameTimer.BackColor = System.Drawing.Color.Transparent;
            startGameTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 71.99999F);
            startGameTimer.ForeColor = System.Drawing.Color.Gold;
            startGameTimer.Location = new System.Drawing.Point(60, 350);
            startGameTimer.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            startGameTimer.Name = "startGameTimer";
            startGameTimer.Size = new System.Drawing.Size(149, 163);
            startGameTimer.TabIndex = 67;
            startGameTimer.Text = "3";
            startGameTimer.Visible = false;
            // 
            // welcome
            // 
            welcome.AutoSize = true;
            welcome.BackColor = System.Drawing.Color.Black;
            welcome.FlatStyle = System.Windows.Forms.FlatStyle.System;
            welcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 71.99999F);
            welcome.ForeColor = System.Drawing.Color.Gold;
            welcome.Location = new System.Drawing.Point(317, 28);
            welcome.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            welcome.Name = "welcome";
            welcome.Size = new System.Drawing.Size(1027, 163);
            welcome.TabIndex = 70;
            welcome.Text = "Dark Conquest";
            welcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bossLifeStatus
            // 
            bossLifeStatus.AutoSize = true;
            bossLifeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            bossLifeStatus.ForeColor = System.Drawing.Color.Gold;
            bossLifeStatus.Location = new System.Drawing.Point(60, 20);
            bossLifeStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            bossLifeStatus.Name = "bossLifeStatus";
            bossLifeStatus.Size = new System.Drawing.Size(197, 52);
            bossLifeStatus.TabIndex = 71;
            bossLifeStatus.Text = "0% killed";
            bossLifeStatus.Visible = false;
            // 
            // shieldDescription
            // 
            shieldDescription.AutoSize = true;
            shieldDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            shieldDescription.ForeColor = System.Drawing.Color.DeepSkyBlue;
            shieldDescription.Location = new System.Drawing.Point(707, 243);
            shieldDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            shieldDescription.Name = "shieldDescription";
            shieldDescription.Size = new System.Drawing.Size(374, 52);
            shieldDescription.TabIndex = 72;
            shieldDescription.Text = "Shield Description";
            shieldDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            shieldDescription.Visible = false;
            // 
            // EnergyStatus
            // 
            EnergyStatus.AutoSize = true;
            EnergyStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            EnergyStatus.ForeColor = System.Drawing.Color.Gold;
            EnergyStatus.Location = new System.Drawing.Point(1212, 1088);
            EnergyStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            EnergyStatus.Name = "EnergyStatus";
            EnergyStatus.Size = new System.Drawing.Size(172, 52);
            EnergyStatus.TabIndex = 73;
            EnergyStatus.Text = "Energy:";
            EnergyStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // forceField
            // 
            forceField.AutoSize = true;
            forceField.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            forceField.ForeColor = System.Drawing.Color.Gold;
            forceField.Location = new System.Drawing.Point(955, 1092);
            forceField.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            forceField.Name = "forceField";
            forceField.Size = new System.Drawing.Size(155, 52);
            forceField.TabIndex = 74;
            forceField.Text = "Shield:";
            forceField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lifeStatusIndicator
            // 
            lifeStatusIndicator.AutoSize = true;
            lifeStatusIndicator.BackColor = System.Drawing.Color.Black;
            lifeStatusIndicator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lifeStatusIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            lifeStatusIndicator.Location = new System.Drawing.Point(1379, 1072);
            lifeStatusIndicator.Margin = new System.Windows.Forms.Padding(0);
            lifeStatusIndicator.Name = "lifeStatusIndicator";
            lifeStatusIndicator.Size = new System.Drawing.Size(276, 95);
            lifeStatusIndicator.TabIndex = 76;
            lifeStatusIndicator.Text = "▪ ▪ ▪ ▪ ▪";
            lifeStatusIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lifeStatusIndicator.UseCompatibleTextRendering = true;
            // 
            // alienWeaponTimer
            // 
            alienWeaponTimer.Interval = 1;
            alienWeaponTimer.Tick += alienWeaponTimer_Tick;
            // 
            // bossWeaponTimer
            // 
            bossWeaponTimer.Interval = 1;
            bossWeaponTimer.Tick += bossWeaponTimer_Tick;
            // 
            // signUp
            // 
            signUp.AutoSize = true;
            signUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            signUp.ForeColor = System.Drawing.Color.DeepSkyBlue;
            signUp.Location = new System.Drawing.Point(1456, 35);
            signUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            signUp.Name = "signUp";
            signUp.Size = new System.Drawing.Size(261, 52);
            signUp.TabIndex = 85;
            signUp.Text = "sign up here";
            signUp.Visible = false;
            // 
            // statusInformation
            // 
            statusInformation.AutoSize = true;
            statusInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusInformation.ForeColor = System.Drawing.Color.Red;
            statusInformation.Location = new System.Drawing.Point(899, 918);
            statusInformation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            statusInformation.Name = "statusInformation";
            statusInformation.Size = new System.Drawing.Size(138, 52);
            statusInformation.TabIndex = 90;
            statusInformation.Text = "status";
            statusInformation.Visible = false;
            // 
            // pictureBoss
            // 
            pictureBoss.Image = (System.Drawing.Image) resources.GetObject("pictureBoss.Image");
            pictureBoss.Location = new System.Drawing.Point(1510, 324);
            pictureBoss.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureBoss.Name = "pictureBoss";
            pictureBoss.Size = new System.Drawing.Size(100, 74);
            pictureBoss.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoss.TabIndex = 95;
            pictureBoss.TabStop = false;
            pictureBoss.Visible = false;
            // 
            // pictureBossHit
            // 
            pictureBossHit.Image = (System.Drawing.Image) resources.GetObject("pictureBossHit.Image");
            pictureBossHit.Location = new System.Drawing.Point(1499, 266);
            pictureBossHit.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureBossHit.Name = "pictureBossHit";
            pictureBossHit.Size = new System.Drawing.Size(100, 74);
            pictureBossHit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBossHit.TabIndex = 96;
            pictureBossHit.TabStop = false;
            pictureBossHit.Visible = false;
            // 
            // pictureBossWeaponHit
            // 
            pictureBossWeaponHit.Image = (System.Drawing.Image) resources.GetObject("pictureBossWeaponHit.Image");
            pictureBossWeaponHit.Location = new System.Drawing.Point(1419, 279);
            pictureBossWeaponHit.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureBossWeaponHit.Name = "pictureBossWeaponHit";
            pictureBossWeaponHit.Size = new System.Drawing.Size(50, 38);
            pictureBossWeaponHit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBossWeaponHit.TabIndex = 98;
            pictureBossWeaponHit.TabStop = false;
            pictureBossWeaponHit.Visible = false;
            // 
            // pictureBossWeapon
            // 
            pictureBossWeapon.Image = (System.Drawing.Image) resources.GetObject("pictureBossWeapon.Image");
            pictureBossWeapon.Location = new System.Drawing.Point(1939, 48);
            pictureBossWeapon.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureBossWeapon.Name = "pictureBossWeapon";
            pictureBossWeapon.Size = new System.Drawing.Size(50, 38);
            pictureBossWeapon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBossWeapon.TabIndex = 97;
            pictureBossWeapon.TabStop = false;
            pictureBossWeapon.Visible = false;
            // 
            // pictureAlienShip
            // 
            pictureAlienShip.Dock = System.Windows.Forms.DockStyle.Top;
            pictureAlienShip.Image = (System.Drawing.Image) resources.GetObject("pictureAlienShip.Image");
            pictureAlienShip.Location = new System.Drawing.Point(0, 0);
            pictureAlienShip.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureAlienShip.Name = "pictureAlienShip";
            pictureAlienShip.Size = new System.Drawing.Size(1782, 107);
            pictureAlienShip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureAlienShip.TabIndex = 99;
            pictureAlienShip.TabStop = false;
            pictureAlienShip.Visible = false;
            // 
            // pictureSpaceship
            // 
            pictureSpaceship.Image = (System.Drawing.Image) resources.GetObject("pictureSpaceship.Image");
            pictureSpaceship.Location = new System.Drawing.Point(1414, 357);
            pictureSpaceship.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureSpaceship.Name = "pictureSpaceship";
            pictureSpaceship.Size = new System.Drawing.Size(100, 83);
            pictureSpaceship.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureSpaceship.TabIndex = 101;
            pictureSpaceship.TabStop = false;
            pictureSpaceship.Visible = false;
            // 
            // pictureAlienWeapon
            // 
            pictureAlienWeapon.Image = (System.Drawing.Image) resources.GetObject("pictureAlienWeapon.Image");
            pictureAlienWeapon.Location = new System.Drawing.Point(1549, 411);
            pictureAlienWeapon.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureAlienWeapon.Name = "pictureAlienWeapon";
            pictureAlienWeapon.Size = new System.Drawing.Size(40, 94);
            pictureAlienWeapon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureAlienWeapon.TabIndex = 104;
            pictureAlienWeapon.TabStop = false;
            pictureAlienWeapon.Visible = false;
            // 
            // pictureRocketWeapon
            // 
            pictureRocketWeapon.Image = (System.Drawing.Image) resources.GetObject("pictureRocketWeapon.Image");
            pictureRocketWeapon.Location = new System.Drawing.Point(1530, 411);
            pictureRocketWeapon.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureRocketWeapon.Name = "pictureRocketWeapon";
            pictureRocketWeapon.Size = new System.Drawing.Size(13, 50);
            pictureRocketWeapon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureRocketWeapon.TabIndex = 105;
            pictureRocketWeapon.TabStop = false;
            pictureRocketWeapon.Visible = false;
            // 
            // pictureExtraEnergy
            // 
            pictureExtraEnergy.Image = (System.Drawing.Image) resources.GetObject("pictureExtraEnergy.Image");
            pictureExtraEnergy.Location = new System.Drawing.Point(1260, 212);
            pictureExtraEnergy.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureExtraEnergy.Name = "pictureExtraEnergy";
            pictureExtraEnergy.Size = new System.Drawing.Size(56, 58);
            pictureExtraEnergy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureExtraEnergy.TabIndex = 106;
            pictureExtraEnergy.TabStop = false;
            pictureExtraEnergy.Visible = false;
            // 
            // pictureShieldRed
            // 
            pictureShieldRed.Image = (System.Drawing.Image) resources.GetObject("pictureShieldRed.Image");
            pictureShieldRed.Location = new System.Drawing.Point(1444, 540);
            pictureShieldRed.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureShieldRed.Name = "pictureShieldRed";
            pictureShieldRed.Size = new System.Drawing.Size(190, 190);
            pictureShieldRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureShieldRed.TabIndex = 112;
            pictureShieldRed.TabStop = false;
            pictureShieldRed.Visible = false;
            // 
            // pictureShieldBlue
            // 
            pictureShieldBlue.Image = (System.Drawing.Image) resources.GetObject("pictureShieldBlue.Image");
            pictureShieldBlue.Location = new System.Drawing.Point(1252, 585);
            pictureShieldBlue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureShieldBlue.Name = "pictureShieldBlue";
            pictureShieldBlue.Size = new System.Drawing.Size(190, 190);
            pictureShieldBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureShieldBlue.TabIndex = 111;
            pictureShieldBlue.TabStop = false;
            pictureShieldBlue.Visible = false;
            // 
            // pictureWeapon
            // 
            pictureWeapon.Image = (System.Drawing.Image) resources.GetObject("pictureWeapon.Image");
            pictureWeapon.Location = new System.Drawing.Point(1150, 324);
            pictureWeapon.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureWeapon.Name = "pictureWeapon";
            pictureWeapon.Size = new System.Drawing.Size(71, 100);
            pictureWeapon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureWeapon.TabIndex = 114;
            pictureWeapon.TabStop = false;
            pictureWeapon.Visible = false;
            // 
            // picturePlanet
            // 
            picturePlanet.Image = (System.Drawing.Image) resources.GetObject("picturePlanet.Image");
            picturePlanet.Location = new System.Drawing.Point(1224, 377);
            picturePlanet.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            picturePlanet.Name = "picturePlanet";
            picturePlanet.Size = new System.Drawing.Size(199, 191);
            picturePlanet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picturePlanet.TabIndex = 113;
            picturePlanet.TabStop = false;
            picturePlanet.Visible = false;
            // 
            // pictureShield
            // 
            pictureShield.Image = (System.Drawing.Image) resources.GetObject("pictureShield.Image");
            pictureShield.Location = new System.Drawing.Point(1126, 226);
            pictureShield.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureShield.Name = "pictureShield";
            pictureShield.Size = new System.Drawing.Size(100, 80);
            pictureShield.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureShield.TabIndex = 115;
            pictureShield.TabStop = false;
            pictureShield.Visible = false;
            // 
            // statusDangerousZone
            // 
            statusDangerousZone.AutoSize = true;
            statusDangerousZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            statusDangerousZone.ForeColor = System.Drawing.Color.Orange;
            statusDangerousZone.Location = new System.Drawing.Point(875, 540);
            statusDangerousZone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            statusDangerousZone.Name = "statusDangerousZone";
            statusDangerousZone.Size = new System.Drawing.Size(257, 52);
            statusDangerousZone.TabIndex = 121;
            statusDangerousZone.Text = "W a r n i n g";
            statusDangerousZone.Visible = false;
            // 
            // starTimer
            // 
            starTimer.Enabled = true;
            starTimer.Interval = 1;
            starTimer.Tick += starTimer_Tick;
            // 
            // pictureInformation
            // 
            pictureInformation.Image = (System.Drawing.Image) resources.GetObject("pictureInformation.Image");
            pictureInformation.Location = new System.Drawing.Point(1322, 809);
            pictureInformation.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            pictureInformation.Name = "pictureInformation";
            pictureInformation.Size = new System.Drawing.Size(1000, 1000);
            pictureInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureInformation.TabIndex = 124;
            pictureInformation.TabStop = false;
            pictureInformation.Visible = false;
            // 
            // aboutCoder
            // 
            aboutCoder.AutoSize = true;
            aboutCoder.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            aboutCoder.ForeColor = System.Drawing.Color.DeepSkyBlue;
            aboutCoder.Location = new System.Drawing.Point(869, 440);
            aboutCoder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            aboutCoder.Name = "aboutCoder";
            aboutCoder.Size = new System.Drawing.Size(249, 52);
            aboutCoder.TabIndex = 125;
            aboutCoder.Text = "aboutCoder";
            aboutCoder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aboutCoder.Visible = false;
            // 
            // aboutHeader
            // 
            aboutHeader.AutoSize = true;
            aboutHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            aboutHeader.ForeColor = System.Drawing.Color.Gold;
            aboutHeader.Location = new System.Drawing.Point(866, 312);
            aboutHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            aboutHeader.Name = "aboutHeader";
            aboutHeader.Size = new System.Drawing.Size(273, 52);
            aboutHeader.TabIndex = 126;
            aboutHeader.Text = "aboutHeader";
            aboutHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aboutHeader.Visible = false;
            // 
            // aboutText
            // 
            aboutText.AutoSize = true;
            aboutText.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F);
            aboutText.ForeColor = System.Drawing.Color.DeepSkyBlue;
            aboutText.Location = new System.Drawing.Point(866, 377);
            aboutText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            aboutText.Name = "aboutText";
            aboutText.Size = new System.Drawing.Size(215, 52);
            aboutText.TabIndex = 127;
            aboutText.Text = "aboutText";
            aboutText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            aboutText.Visible = false;
            // 
            // website
            // 
            website.AutoSize = true;
            website.Cursor = System.Windows.Forms.Cursors.Cross;
            website.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            website.ForeColor = System.Drawing.Color.DeepSkyBlue;
            website.Location = new System.Drawing.Point(875, 492);
            website.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            website.Name = "website";
            website.Size = new System.Drawing.Size(347, 52);
            website.TabIndex = 128;
            website.Text = "Website address";
            website.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            website.Visible = false;
            website.Click += website_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(1782, 1285);
            Controls.Add(website);
            Controls.Add(forceFieldStatus);
            Controls.Add(shieldDescription);
            Controls.Add(welcome);
            Controls.Add(aboutText);
            Controls.Add(aboutHeader);
            Controls.Add(aboutCoder);
            Controls.Add(pictureInformation);
            Controls.Add(statusDangerousZone);
            Controls.Add(pictureShield);
            Controls.Add(pictureWeapon);
            Controls.Add(picturePlanet);
            Controls.Add(pictureShieldRed);
            Controls.Add(pictureShieldBlue);
            Controls.Add(pictureExtraEnergy);
            Controls.Add(pictureRocketWeapon);
            Controls.Add(pictureAlienWeapon);
            Controls.Add(pictureSpaceship);
            Controls.Add(pictureAlienShip);
            Controls.Add(pictureBossWeaponHit);
            Controls.Add(pictureBossWeapon);
            Controls.Add(pictureBossHit);
            Controls.Add(pictureBoss);
            Controls.Add(statusInformation);
            Controls.Add(signUp);
            Controls.Add(gameOverHeader);
            Controls.Add(lifeStatusIndicator);
            Controls.Add(forceField);
            Controls.Add(EnergyStatus);
            Controls.Add(bossLifeStatus);
            Controls.Add(startGameTimer);
            Controls.Add(ControlLine);
            Controls.Add(gamePointsCounter);
            Controls.Add(gamePoints);
            Controls.Add(timeElapsedCounter);
            Controls.Add(timeElapsed);
            Controls.Add(statusKillsCounter);
            Controls.Add(statusKills);
            Controls.Add(statusWeaponFiredCounter);
            Controls.Add(statusWeaponFired);
            Controls.Add(pictureSoundOff);
            Controls.Add(pauseGame);
            Controls.Add(newGameHeader);
            Controls.Add(playerMessage);
            ForeColor = System.Drawing.Color.DeepSkyBlue;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            TopMost = true;
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            KeyDown += Form1_KeyDown;
            KeyUp += Form1_KeyUp;
            ((System.ComponentModel.ISupportInitialize) pictureSoundOff).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureBoss).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossHit).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossWeaponHit).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureBossWeapon).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureAlienShip).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureSpaceship).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureAlienWeapon).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureRocketWeapon).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureExtraEnergy).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureShieldRed).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureShieldBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureWeapon).EndInit();
            ((System.ComponentModel.ISupportInitialize) picturePlanet).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureShield).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureInformation).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label playerMessage;
        private System.Windows.Forms.Label newGameHeader;
        private System.Windows.Forms.Label pauseGame;
        private System.Windows.Forms.PictureBox pictureSoundOff;
        private System.Windows.Forms.Label timeElapsedCounter;
        private System.Windows.Forms.Label timeElapsed;
        private System.Windows.Forms.Label statusKillsCounter;
        private System.Windows.Forms.Label statusKills;
        private System.Windows.Forms.Label statusWeaponFiredCounter;
        private System.Windows.Forms.Label statusWeaponFired;
        private System.Windows.Forms.Label gameOverHeader;
        private System.Windows.Forms.Label forceFieldStatus;
        private System.Windows.Forms.Label gamePoints;
        private System.Windows.Forms.Label gamePointsCounter;
        private System.Windows.Forms.Label ControlLine;
        private System.Windows.Forms.Label startGameTimer;
        private System.Windows.Forms.Label welcome;
        private System.Windows.Forms.Label bossLifeStatus;
        private System.Windows.Forms.Label shieldDescription;
        private System.Windows.Forms.Label EnergyStatus;
        private System.Windows.Forms.Label forceField;
        private System.Windows.Forms.Label lifeStatusIndicator;
        private System.Windows.Forms.Timer alienWeaponTimer;
        private System.Windows.Forms.Timer bossWeaponTimer;
        private System.Windows.Forms.Label signUp;
        private System.Windows.Forms.Label statusInformation;
        private System.Windows.Forms.Timer spareTimer;
        private System.Windows.Forms.PictureBox pictureBoss;
        private System.Windows.Forms.PictureBox pictureBossHit;
        private System.Windows.Forms.PictureBox pictureBossWeaponHit;
        private System.Windows.Forms.PictureBox pictureBossWeapon;
        private System.Windows.Forms.PictureBox pictureAlienShip;
        private System.Windows.Forms.PictureBox pictureSpaceship;
        private System.Windows.Forms.PictureBox pictureAlienWeapon;
        private System.Windows.Forms.PictureBox pictureRocketWeapon;
        private System.Windows.Forms.PictureBox pictureExtraEnergy;
        private System.Windows.Forms.PictureBox pictureShieldRed;
        private System.Windows.Forms.PictureBox pictureShieldBlue;
        private System.Windows.Forms.PictureBox pictureWeapon;
        private System.Windows.Forms.PictureBox picturePlanet;
        private System.Windows.Forms.PictureBox pictureShield;
        private System.Windows.Forms.Label statusDangerousZone;
        private System.Windows.Forms.Timer starTimer;
        private System.Windows.Forms.PictureBox pictureInformation;
        private System.Windows.Forms.Label aboutCoder;
        private System.Windows.Forms.Label aboutHeader;
        private System.Windows.Forms.Label aboutText;
        private System.Windows.Forms.Label website;
    }
}
