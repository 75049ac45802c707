/*
 * Holds paging state as four plain integers that callers read and write freely, with no checks and
 * no derived values, so PageCount is never computed from RecordCount and PageSize.
 */
namespace Common.Data
{
	public class PagingParam
	{
		public const int DEFAULT_PAGEINDEX = 0;

		public const int DEFAULT_PAGESIZE = 10;

		/// <summary>
		/// All four counts start at zero, because no constructor sets them.
		/// </summary>
		private int _pagecount;

		private int _pageindex;

		private int _pagesize;

		private int _recordcount;

		public int PageCount
		{
			get
			{
				return this._pagecount;
			}
			set
			{
				this._pagecount = value;
			}
		}

		public int PageIndex
		{
			get
			{
				return this._pageindex;
			}
			set
			{
				this._pageindex = value;
			}
		}

		public int PageSize
		{
			get
			{
				return this._pagesize;
			}
			set
			{
				this._pagesize = value;
			}
		}

		public int RecordCount
		{
			get
			{
				return this._recordcount;
			}
			set
			{
				this._recordcount = value;
			}
		}
	}
}
