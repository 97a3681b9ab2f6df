namespace selvalin.DATASET
{
    public class Ds_Order
    {


        #region "테이블"

        private class productDataTable
        {
        }

        #endregion
    }

}
