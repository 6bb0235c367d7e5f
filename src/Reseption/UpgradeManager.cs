/*
 * Holds the client's view of vehicle upgrades: stat ceilings fetched from the server, and upgrade
 * steps from static data grouped by name. Init must run first, because it seeds default ceilings,
 * requests the server values, builds the sorted step lists and enables Update. Lookups turn a
 * stored level into a step or a max check, and turn a stat into a fraction of its ceiling. When
 * called repeatedly, Update resends an end-upgrade request for the active upgrade every two
 * seconds while ForceFinishUpgrade is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMO.Client.Unity.Operations;
using MMO.Client.Unity.StaticData;
using MMO.Common;
using StaticData;
using UnityEngine;

namespace MMO.Client.Unity.Reseption
{
    public class UpgradeManager
    {
        private const string MAX_TANK_ATTACK_SPEED = "max_tank_attack_speed";
        private const string MAX_TANK_DAMAGE = "max_tank_damage";
        private const string MAX_TANK_HEALTH = "max_tank_health";
        private const string MAX_TANK_VELOCITY = "max_tank_velocity";
        private const string MONEY_PER_10_MINUTES = "money_per_10_minutes";

        private bool m_inited;
        private DateTime m_previousDateTime;
        private readonly Rc m_rc;
        /// <summary>
        /// Maps each name_id to its upgrade steps, with every list sorted by ascending step. It is
        /// null until Init runs.
        /// </summary>
        private Dictionary<string, List<vehicle_upgrades>> m_upgrades;

        public UpgradeManager(Rc rc)
        {
            m_rc = rc;
        }

        public int MaxTankAttackSpeed { get; set; }

        public int MaxTankDamage { get; set; }

        public int MaxTankHealth { get; set; }

        public int MaxTankVelocity { get; set; }

        public int MoneyPerTenMinutes { get; set; }

        public bool ForceFinishUpgrade { get; set; }

        public void Init()
        {
            // These defaults stay in effect until the server reply arrives, and they remain for
            // any variable the reply omits.
            MaxTankHealth = MaxTankVelocity = MaxTankDamage = MaxTankAttackSpeed = 100;
            MoneyPerTenMinutes = 2;
            Cl2Rc_GetServerVariables.SendRequest(m_rc,
                new[] {MAX_TANK_ATTACK_SPEED, MAX_TANK_DAMAGE, MAX_TANK_HEALTH, MAX_TANK_VELOCITY, MONEY_PER_10_MINUTES},
                delegate (IOperationHandler handler, EOpRet ret)
                {
                    Cl2Rc_GetServerVariables.Handler h = (Cl2Rc_GetServerVariables.Handler) handler;
                    var vars = h.Response.m_variables;

                    if (vars.ContainsKey(MAX_TANK_ATTACK_SPEED))
                        MaxTankAttackSpeed = (int) vars[MAX_TANK_ATTACK_SPEED];

                    if (vars.ContainsKey(MAX_TANK_DAMAGE))
                        MaxTankDamage = (int) vars[MAX_TANK_DAMAGE];

                    if (vars.ContainsKey(MAX_TANK_HEALTH))
                        MaxTankHealth = (int) vars[MAX_TANK_HEALTH];

                    if (vars.ContainsKey(MAX_TANK_VELOCITY))
                        MaxTankVelocity = (int) vars[MAX_TANK_VELOCITY];

                    if (vars.ContainsKey(MONEY_PER_10_MINUTES))
                        MoneyPerTenMinutes = (int) vars[MONEY_PER_10_MINUTES];
                });

            m_upgrades = new Dictionary<string, List<vehicle_upgrades>>();
            foreach (var pair in StaticDb.Instance.vehicle_upgrades)
            {
                var data = pair.Value;
                if (!m_upgrades.ContainsKey(data.name_id.Value))
                    m_upgrades.Add(data.name_id.Value, new List<vehicle_upgrades>());

                m_upgrades[data.name_id.Value].Add(data);
            }
            // The keys are copied first so the loop can reassign entries without enumerating the
            // dictionary it is changing.
            var names = m_upgrades.Keys.ToList();

            foreach (var name in names)
            {
                m_upgrades[name] = m_upgrades[name].OrderBy(x => x.step.Value).ToList();
            }

            m_inited = true;
            m_previousDateTime = DateTime.Now;
            ForceFinishUpgrade = false;
        }

        public float CalcPercentageOfCharacteristic(EUpgradeType type, int value)
        {
            switch (type)
            {
                case EUpgradeType.HEALTH:
                    // Returns the value as a fraction of its ceiling, so health 50 against a max
                    // of 100 gives 0.5. Because this is float division, a zero ceiling yields
                    // Infinity or NaN rather than an exception.
                    return (float) value/MaxTankHealth;
                case EUpgradeType.DAMAGE:
                    return (float) value/MaxTankDamage;
                case EUpgradeType.VELOCITY:
                    return (float) value/MaxTankVelocity;
                case EUpgradeType.RELOAD_SPEED:
                    return (float) value/MaxTankAttackSpeed;
                default:
                    return 0;
            }
        }

        public bool UpgradeIsMax(string upgradesTable, int value)
        {
            // The level's sign is ignored, and the level counts as max when it equals the number
            // of steps for that name. With 3 steps, both 3 and -3 give true, and an unknown name
            // gives false.
            value = Math.Abs(value);

            if (!m_upgrades.ContainsKey(upgradesTable))
                return false;

            return m_upgrades[upgradesTable].Count == value;
        }

        public vehicle_upgrades GetUpgrade(string upgradesTable, int value)
        {
            // The level indexes the sorted steps directly and is clamped: with 3 steps, 1 gives
            // the second step and 5 gives the last. Each list gets an element when it is created,
            // so Last always finds one.
            value = Math.Abs(value);

            if (!m_upgrades.ContainsKey(upgradesTable))
                return null;

            var upgs = m_upgrades[upgradesTable];
            if (value >= upgs.Count)
                return upgs.Last();

            return upgs[value];
        }

        public float CalculateWeaponCooldown(weapon weapon, Item owner)
        {
            // AttackSpeed scales the cooldown in thousandths. A cooldown of 2 with AttackSpeed 500
            // gives 1.0, and AttackSpeed 1000 leaves the cooldown unchanged.
            return weapon.cooldown.Value*(owner.AttackSpeed/1000.0f);
        }

        public void Update()
        {
            if (!m_inited)
                return;

            if (!ForceFinishUpgrade)
                return;

            if (m_rc.ActiveUpgrade == null)
                return;

            // Limits resends to one per two seconds. The timer starts at Init, so the first send
            // comes at least two seconds after it.
            if ((DateTime.Now - m_previousDateTime).TotalSeconds < 2.0)
                return;

            Cl2Rc_TryEndUpgrade.SendRequest(m_rc, m_rc.ActiveUpgrade.UpgradeType, m_rc.ActiveUpgrade.ItemId, false);
            m_previousDateTime = DateTime.Now;
        }
    }
}
