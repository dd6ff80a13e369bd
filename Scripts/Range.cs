        /// <summary>
        /// Holds a float floor and ceiling that can be read and written through get/set methods or
        /// through the start and end properties, which simply forward to them. move adds the same
        /// offset to both bounds, keeping the width: Range(2, 5).move(3) gives 5 to 8. Nothing
        /// requires the floor to stay at or below the ceiling.
        /// </summary>
        public class Range
        {
            private float m_Floor;
            private float m_Ceil;

            public Range(float floor, float ceil)
            {
                m_Floor = floor;
                m_Ceil = ceil;
            }

            public float getFloor()
            {
                return m_Floor;
            }

            public void setFloor(float f)
            {
                m_Floor = f;
            }

            public float getCeil()
            {
                return m_Ceil;
            }

            public void setCeil(float c)
            {
                m_Ceil = c;
            }

            public void move(float s)
            {
                m_Floor += s;
                m_Ceil += s;
            }

            public float start
            {
                get
                {
                    return getFloor();
                }
                set
                {
                    setFloor(value);
                }
            }

            public float end
            {
                get
                {
                    return getCeil();
                }
                set
                {
                    setCeil(value);
                }
            }
       } // end class Range
