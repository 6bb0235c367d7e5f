/*
 * Tests the client's upgrade manager through an Rc built on a ReceptionServer, which the tests use
 * to seed values. xUnit creates a new instance for each test, so every test starts with its own
 * server and Rc. Each test calls Init before it reads anything from the manager. Server variables,
 * and the finishing of an active upgrade, are expected to take effect only when Rc.Update runs.
 */
using System;
using System.Threading;
using MMO.Client.Unity;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using Network;
using StaticData;
using Xunit;

namespace MMO.Client.Tests
{
    public class UpgradeTests
    {
        /// <summary>
        /// The server the Rc is built on; tests write to its variables and its upgrade end time.
        /// </summary>
        private readonly ReceptionServer m_server = new ReceptionServer();
        private readonly Rc m_rc;

        public UpgradeTests()
        {
            m_rc = new Rc(m_server);
        }

        [Fact]
        public void LimitsTheServerHoldsReplaceTheDefaultsOnTheNextUpdate()
        {
            // The server holds these limits, but the manager is expected to report them only after
            // the next Update.
            m_server.Variables["max_tank_health"] = 250;
            m_server.Variables["money_per_10_minutes"] = 5;
            var upgrades = m_rc.UpgradeManager;
            upgrades.Init();
            // Right after Init, the manager is expected to report its defaults, 100 and 2.
            Assert.Equal(new[] { 100, 2 }, new[] { upgrades.MaxTankHealth, upgrades.MoneyPerTenMinutes });

            m_rc.Update();
            // Limits the server does not hold keep the default of 100.
            Assert.Equal(new[] { 250, 100, 100, 100, 5 }, new[]
            {
                upgrades.MaxTankHealth, upgrades.MaxTankDamage, upgrades.MaxTankVelocity, upgrades.MaxTankAttackSpeed,
                upgrades.MoneyPerTenMinutes,
            });
        }

        [Fact]
        public void TablesAreGroupedByNameAndSortedByStep()
        {
            var upgrades = m_rc.UpgradeManager;
            upgrades.Init();

            Assert.Equal(1, upgrades.GetUpgrade("health", 1).step.Value);
            // Steps below and above the table's range are both expected to return the step-2 entry
            // for health.
            Assert.Equal(2, upgrades.GetUpgrade("health", -2).step.Value);
            Assert.Equal(2, upgrades.GetUpgrade("health", 9).step.Value);
            Assert.Equal("damage", upgrades.GetUpgrade("damage", 0).name_id.Value);
            // A name with no table gives null rather than throwing.
            Assert.Null(upgrades.GetUpgrade("armour", 0));
            Assert.True(upgrades.UpgradeIsMax("health", -3));
            Assert.False(upgrades.UpgradeIsMax("health", 2));
            // An unknown name is not treated as maxed.
            Assert.False(upgrades.UpgradeIsMax("armour", 0));
        }

        [Fact]
        public void CharacteristicsAreFractionsOfTheirOwnLimit()
        {
            var upgrades = m_rc.UpgradeManager;
            upgrades.Init();
            upgrades.MaxTankHealth = 200;
            upgrades.MaxTankDamage = 50;
            upgrades.MaxTankVelocity = 40;
            upgrades.MaxTankAttackSpeed = 20;

            // Each value is divided by its own limit: 50 / 200 = 0.25, and 20 / 40 = 0.5.
            Assert.Equal(0.25f, upgrades.CalcPercentageOfCharacteristic(EUpgradeType.HEALTH, 50));
            Assert.Equal(1f, upgrades.CalcPercentageOfCharacteristic(EUpgradeType.DAMAGE, 50));
            Assert.Equal(0.5f, upgrades.CalcPercentageOfCharacteristic(EUpgradeType.VELOCITY, 20));
            Assert.Equal(0.5f, upgrades.CalcPercentageOfCharacteristic(EUpgradeType.RELOAD_SPEED, 10));
            // An enum value outside the four known types gives 0.
            Assert.Equal(0f, upgrades.CalcPercentageOfCharacteristic((EUpgradeType) 9, 10));

            var owner = new Item("tank-1", EItemType.Drop) { AttackSpeed = 500 };
            Assert.Equal(1f, upgrades.CalculateWeaponCooldown(new weapon { cooldown = new Field<float>(2) }, owner));
        }

        [Fact]
        public void ForcedUpgradeIsFinishedAtMostEveryTwoSeconds()
        {
            // The server reports the upgrade's end time as now.
            m_server.UpgradeEndTime = DateTime.Now;
            var upgrades = m_rc.UpgradeManager;
            upgrades.Init();
            m_rc.ActiveUpgrade = new ActiveUpgrade { UpgradeType = EUpgradeType.DAMAGE, ItemId = "tank-1" };
            upgrades.ForceFinishUpgrade = true;
            m_rc.Update();
            m_rc.Update();
            // Two updates in quick succession with the force flag set are expected to leave the
            // upgrade active.
            Assert.NotNull(m_rc.ActiveUpgrade);

            // Sleeping 2100 ms lets the two-second window pass.
            Thread.Sleep(2100);
            upgrades.ForceFinishUpgrade = false;
            m_rc.Update();
            m_rc.Update();
            // Once the window has passed, the upgrade still stays active while the force flag is
            // off.
            Assert.NotNull(m_rc.ActiveUpgrade);

            upgrades.ForceFinishUpgrade = true;
            m_rc.Update();
            m_rc.Update();
            // With the window passed and the flag set, the upgrade is finished and cleared.
            Assert.Null(m_rc.ActiveUpgrade);
            m_rc.Update();
        }
    }
}
