namespace StaticData
{
    /// <summary>
    /// One cell of a static data row.
    /// </summary>
    public class Field<T>
    {
        public Field(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    public class vehicle_upgrades
    {
        public Field<string> name_id;
        public Field<int> step;
    }

    public class weapon
    {
        public Field<float> cooldown;
    }
}
