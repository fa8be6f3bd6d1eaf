namespace Devart.Common.Entity
{
	internal class SqlBuilder
	{
		private System.Text.StringBuilder a = new System.Text.StringBuilder();
		public void Write(string A_0)
		{
			this.a.Append(A_0);
		}
		public override string ToString()
		{
			return this.a.ToString();
		}
	}
}
