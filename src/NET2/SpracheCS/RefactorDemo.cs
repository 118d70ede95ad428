/*
 * Implements IRefactorDemoEx with two public fields, a double property Z stored in the private
 * field z, and a test method that only sets a local variable.
 */
namespace NET2.SpracheCS
{
    class RefactorDemo : IRefactorDemoEx
    {

        #region IRefactorDemo Members

        public string x;

        public int y;

        private double z;

        public double Z
        {
            get { return z; }
            set { z = value; }
        }


        public void test()
        {
            int a=0;
        }


        #endregion
    }
}
