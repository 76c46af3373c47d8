namespace raksha
{
	/// <summary> A config database: placed under a root, it is the one that root's items resolve through GetDb. </summary>
	public abstract class RakshaDatabase : RakshaItem
	{
		protected RakshaDatabase(RakshaRoot root) : base(root)
		{
			if (root != null)
			{
				root.AddDb(this);
			}
		}

		protected RakshaDatabase()
		{
		}

		public override RakshaItem SetRoot(RakshaRoot root)
		{
			base.SetRoot(root);
			if (root != null)
			{
				root.AddDb(this);
			}
			return this;
		}

		public abstract string GetVersion();

		public abstract void SetVersion(string ver);
	}
}
