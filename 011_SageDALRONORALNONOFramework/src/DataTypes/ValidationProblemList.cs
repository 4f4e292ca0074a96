/*
 * Wraps a List of ValidationProblem that is re-sorted on every insert using ValidationProblem's
 * comparison, so indexing and enumeration give errors first, then ascending priority. It exposes
 * read access, Add and AddRange, and reports whether any entry is an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// A list of ValidationProblems.
  /// </summary>
  public sealed class ValidationProblemList : IEnumerable
  {
    private List<ValidationProblem> m_list;

    public ValidationProblemList( )
      : base( )
    {
      m_list = new List<ValidationProblem>( );
    }

    public ValidationProblem this[ int index ]
    {
      get
      {
        return ( m_list[ index ] );
      }
    }

    public int Count
    {
      get
      {
        return ( m_list.Count );
      }
    }

    public bool HadAnError
    {
      get
      {
        bool retVal = false;
        foreach ( ValidationProblem problem in m_list )
        {
          // Scans every entry without stopping early; an empty list gives false, so HadNoErrors is
          // then true.
          retVal |= ( problem.Result == ValidationResult.Error );
        }
        return ( retVal );
      }
    }

    public bool HadNoErrors
    {
      get
      {
        return ( !HadAnError );
      }
    }

    public void Add( ValidationProblem problem )
    {
      m_list.Add( problem );
      // List.Sort is not stable, so problems with equal error status and priority may swap places
      // after any add.
      m_list.Sort( );
    }

    public void AddRange( ValidationProblemList problemList )
    {
      foreach ( ValidationProblem problem in problemList )
      {
        Add( problem );
      }
    }

    #region IEnumerable Members

    public IEnumerator GetEnumerator( )
    {
      return ( ( IEnumerator )m_list.GetEnumerator( ) );
    }

    #endregion
  }
}
