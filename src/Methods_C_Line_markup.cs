/*
 * Computes, for one line of source text held by a C_Line_markup object, one integer of bit flags
 * per character in F_Mark (marking strings, comments, identifiers, keywords, brackets, the
 * selected word, headers and more) and can also rewrite the line text. CONSTRUCT drives it: it
 * passes the line and the following line of the owning C_Ide_source to M_provide_line_markups and
 * stores the returned string back in F_Text. That method runs ordered passes over F_Mark, and its
 * helpers read bits set by earlier passes, so changing the order of the passes changes the result.
 * Shared state on the source object includes its bracket positions, selection, cursor line and a
 * cached comment language.
 */
using System;
using System.Text;
using AL4;

namespace AL4_project {
  /// <summary>
  /// The methods reach the line object through hard_link.Obj for reads and mostly through its write
  /// accessor for changes.
  /// </summary>
  public class Methods_C_Line_markup : Methods_AL4_object {

    /// <summary>
    /// Typed view of This_obj; the cast throws if This_obj holds something other than a
    /// C_Line_markup.
    /// </summary>
    public C_Line_markup THIS { get { return (C_Line_markup) This_obj; } }

    /// <summary>
    /// Binds these methods to the given line object; the parameterless form below leaves This_obj
    /// unassigned.
    /// </summary>
    public Methods_C_Line_markup (C_Line_markup obj_this) { This_obj = obj_this; }
    public Methods_C_Line_markup () {}
    /// <summary>
    /// After base construction, computes the markup for F_Line, using the text of line F_Line + 1
    /// as following-line context, and replaces F_Text with the returned string. This is where a
    /// dash-led header gets its padded form.
    /// </summary>
    public override void CONSTRUCT () {
      base.CONSTRUCT ();
      // The count raised here is paired with the Ref_dec_hard call in the finally block, so each
      // exit path releases it.
      THIS.hard_link.Count += 2;
      try {
        ((C_Line_markup)THIS.hard_link.Obj.write).F_Text = THIS.Do.M_provide_line_markups (((C_Line_markup)THIS.hard_link.Obj).F_Text, ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str (((C_Line_markup)THIS.hard_link.Obj).F_Line + 1));
      } finally { THIS.hard_link.Ref_dec_hard (); } }
    /// <summary>
    /// X_Pa is the line's text and X_Ne the next line's text, which is consulted only to see
    /// whether an assignment continues onto the next line. The input text comes back unchanged on
    /// every path except two: a dash-led big header is rebuilt to 40 characters, and an
    /// out-of-memory failure at the top level returns an empty string. Besides F_Mark, it can set
    /// F_Can_be_big, F_Is_big_header and F_Has_highlighted_word.
    /// </summary>
    public virtual /*virtual*/  string M_provide_line_markups (string X_Pa, string X_Ne) {
      string Result = "";
      string S = "";
      THIS.hard_link.Count += 2;
      try {
      S = "";
      S = X_Pa;
      string Selected_id = "";
      Selected_id = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Highlighted_word;
      // The source's highlighted word takes priority. Only when that is empty, the selection lies
      // on a single line and the selection is an identifier does the selection text get used,
      // lowercased for the case-insensitive match in M_highlight_selected_id.
      if ("".Equals ((Selected_id)) && !AL4_system.Is_none (((C_Line_markup)THIS.hard_link.Obj).F_Source_) && ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Y_start == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Y_end && C_Ide_source.M_Is_ident (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Selection ())) {
        Selected_id = C_String_functions.M_Lower (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Selection ());
      }
      ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Clear ();
      {
        // F_Mark is emptied and refilled with one zero per character, so F_Mark.Count equals
        // S.Length and every later index into F_Mark is a character position of S.
        int _694 = 0;
        int _695 = S.Length - 1;
        _695++;
        for (int I = _694; I < _695; I++) {
          // Each iteration lowers the shared global activity counter and calls
          // check_long_operation once it drops below zero; the same step recurs in the loops
          // below.
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.Add (0);
        }
      }
      bool Valid_other_lang = false;
      Valid_other_lang = false;
      // Inside a long comment, with the IDE's long-comment option on, the line is marked as code
      // of another language by M_provide_markups_other_lang. When that succeeds, the native
      // string, comment and identifier passes below are skipped.
      if (((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment && ((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Treat_long_comments && THIS.Do.M_provide_markups_other_lang (S, Selected_id)) {

        // Result already holds the unchanged text, because the other-language branch further down
        // returns it from several points.
        Result = S;
        Valid_other_lang = true;
      };

      // A long-comment line not handled as another language gets bit 8 on every character. The
      // brace, apostrophe and identifier handling in the main pass skips characters carrying bit
      // 8.
      if (!Valid_other_lang && ((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment) {
        int _696 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count;
        for (int II = 0; II < _696; II++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (II, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) | 8);
        }
      }
      int Index_start = 0;
      Index_start = 0;
      int Index_end = 0;
      Index_end = 0;
      // A '//[diagram:' tag turns its span from the '[' through the first ']' in the line into bit
      // 8192 and clears bit 16 there. Index_start moves two past the match to skip the slashes,
      // and Index_end is one past the ']' so the exclusive loop still includes it.
      if (S.Contains ("//[diagram:")) {

        Index_start = AL4_system.Find_str (S, "//[diagram:");
        Index_start += 2;
        Index_end = AL4_system.Find_str (S, "]");
        Index_end++;
        {
          int _697 = Index_start;
          int _698 = Index_end;
          for (int I = _697; I < _698; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & -17);
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
          }
        }
      }
      bool In_string = false;
      In_string = false;
      bool Is_char = false;
      Is_char = false;
      bool Is_comment_oneline = false;
      Is_comment_oneline = false;
      // With the IDE's non-Latin option on, every letter whose ordinal is above that of 'z' gets
      // bit 32768, whatever other bits it carries.
      if (((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Highlight_nonlatin) {

        {
          int _699 = 0;
          int _700 = S.Length - 1;
          _700++;
          for (int I = _699; I < _700; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            if (C_String_functions.M_Ord (AL4_system.Single_symbol (S, I)) > C_String_functions.M_Ord ("z") && C_Ide_source.M_Letter (AL4_system.Single_symbol (S, I))) {
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 32768);
            }
          }
        }
      };
      bool Syntax_func_header = false;
      Syntax_func_header = false;
      // Lines marked as another language end in this branch and return their text unchanged. Apart
      // from the diagram and non-Latin marks above, they can only gain header marks: large headers
      // must be on, the comment language must call the line a function, the right-trimmed line
      // must be at most 40 characters, and F_Line must be above 0 so the previous line exists for
      // the blank-line test.
      if (Valid_other_lang) {

        if (!(((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Large_headers) || !(((C_Other_languages)((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj).Do.M_Is_function (S)) || C_String_functions.M_TrimR (S).Length > 40 || ((C_Line_markup)THIS.hard_link.Obj).F_Line <= 0) {
          return Result;
        }
        ((C_Line_markup)THIS.hard_link.Obj.write).F_Can_be_big = true;
        ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_big_header = "".Equals (C_String_functions.M_Trim (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str (((C_Line_markup)THIS.hard_link.Obj).F_Line - 1))) && !(((C_Line_markup)THIS.hard_link.Obj).F_Has_highlighted_word) && ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Condition_is_big (((C_Line_markup)THIS.hard_link.Obj).F_Line);

        // F_Is_big_header was just set from three conditions: a blank previous line, no
        // selected-word match on this line, and the source's M_Condition_is_big. It replaces any
        // value M_provide_markups_other_lang stored.
        if (!(((C_Line_markup)THIS.hard_link.Obj).F_Is_big_header)) {
          return Result;
        }
        // Syntax_func_header stays true only across leading spaces and tabs. From the first other
        // character on, every character gets bit 16384, so the indentation stays unmarked.
        Syntax_func_header = true;
        {
          int _701 = 0;
          int _702 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
          _702++;
          for (int I = _701; I < _702; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            if (!(Syntax_func_header && (" \t").Contains (AL4_system.Single_symbol (S, I)))) {
              Syntax_func_header = false;
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 16384);
            }
          }
        }
        return Result;
      };
      // Native scan for lines outside a long comment. It is a left-to-right state machine over
      // double-quoted strings, doubled-apostrophe quotes, '$' and '#' escapes and one-line
      // comments. Once a comment starts, each remaining character only receives bit 16.
      if (!((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment) {

        {
          int _703 = 0;
          int _704 = S.Length - 1;
          _704++;
          for (int I = _703; I < _704; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            if (Is_comment_oneline) {

              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 16);
              continue;
            }
            // A double quote closes a string only when the string was opened by a double quote. In
            // doubled-apostrophe mode Is_char is set, and double quotes are plain string content.
            if (In_string && ("\"").Equals (AL4_system.Single_symbol (S, I)) && !(Is_char)) {

              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 4);
              In_string = false;
            } else if (In_string && Is_char != false && ("'").Equals (AL4_system.Single_symbol (S, I)) && ("'").Equals (AL4_system.Single_symbol (S, I - 1)) && !("".Equals (C_String_functions.M_Trim (AL4_system.Substring (S, 0, I - 2))))) {

              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 4);
              // A doubled-apostrophe quote closes at the next pair of apostrophes, provided
              // something non-blank precedes that pair; both flags then reset.
              In_string = false;
              Is_char = false;
            } else if (In_string) {

              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 4);
            } else if (("\"").Equals (AL4_system.Single_symbol (S, I))) {

              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 4);
              // The opening quote also gets bit 4, as does the closing one above, so the string's
              // span includes both delimiters.
              In_string = true;
            } else if (("'").Equals (AL4_system.Single_symbol (S, I)) && ("'").Equals (AL4_system.Single_symbol (S, I + 1)) && "".Equals (C_String_functions.M_Trim (AL4_system.Substring (S, 0, I - 1)))) {

              // A pair of apostrophes opens a quote only when nothing but whitespace comes before
              // it on the line. The second apostrophe of the pair is then marked by the plain
              // In_string branch on the next step, because the text before the pair is blank, so
              // it does not close the quote.
              In_string = true;
              Is_char = true;
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 4);
            } else if (("$").Equals (AL4_system.Single_symbol (S, I))) {

              // '$' and '#' reach their helpers only outside strings, because the In_string
              // branches are tested first.
              THIS.Do.M_markup_ghost_chars (S, I);
            } else if (("#").Equals (AL4_system.Single_symbol (S, I))) {

              // A '#' followed by a known name or a number is marked by M_markup_encoded_char with
              // bits 1 and 4.
              THIS.Do.M_markup_encoded_char (S, I);
            } else if (("/").Equals (AL4_system.Single_symbol (S, I)) && ("/").Equals (AL4_system.Single_symbol (S, I + 1)) || ("\\").Equals (AL4_system.Single_symbol (S, I)) && ("\\").Equals (AL4_system.Single_symbol (S, I + 1))) {

              // Either two slashes or two backslashes start a one-line comment. The first
              // character of the pair is marked here and the rest through the Is_comment_oneline
              // branch.
              Is_comment_oneline = true;
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 16);
            }
          }
        }
        // The comment scan has just set bit 16 across the diagram tag again, so the diagram span
        // is marked once more with the same start and end rule as before.
        if (Is_comment_oneline && S.Contains ("//[diagram:")) {

          Index_start = AL4_system.Find_str (S, "//[diagram:");
          Index_start += 2;
          Index_end = AL4_system.Find_str (S, "]");
          Index_end++;
          {
            int _705 = Index_start;
            int _706 = Index_end;
            for (int I = _705; I < _706; I++) {
              if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & -17);
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
            }
          }
        }
        // A line whose trimmed text starts with '--' gets bit 32 on every character, on top of
        // whatever the scan set.
        if (C_String_functions.M_Starting (C_String_functions.M_Trim (S), "--")) {

          {
            int _707 = 0;
            int _708 = S.Length - 1;
            _708++;
            for (int I = _707; I < _708; I++) {
              if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 32);
            }
          }
        }
      } else if (((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment && ((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Treat_long_comments && THIS.Do.M_is_comment_to_end (C_String_functions.M_Trim (S)) || (C_String_functions.M_Starting (C_String_functions.M_Trim (S), "//"))) {

        // Reached only for long-comment lines. Everything after the leading whitespace gets bit 16
        // when the trimmed line starts with '//', or when the long-comment option is on and the
        // line opens with a comment marker of the comment language.
        StringBuilder Spaces = new StringBuilder ();
        Spaces = new StringBuilder (C_Ide_source.M_First_spaces (S));
        {
          int _709 = Spaces.Length;
          int _710 = S.Length - 1;
          _710++;
          for (int I = _709; I < _710; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 16);
          }
        }
      }
      bool Is_identifier = false;
      Is_identifier = false;
      bool Is_character_const = false;
      Is_character_const = false;
      int Level = 0;
      Level = 0;
      string Trimmed_line = "";
      Trimmed_line = C_String_functions.M_TrimR (S);
      {
        // Main pass, running one step past the last character. It tries a selected-word match at
        // every position. Only characters outside strings, comments, '--' lines and '$' runs (mask
        // 131124 = 131072 + 32 + 16 + 4) get bracket checks, and only those also outside long
        // comments get brace, apostrophe, identifier and assignment handling.
        int _711 = 0;
        int _712 = S.Length;
        _712++;
        for (int I = _711; I < _712; I++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          THIS.Do.M_highlight_selected_id (S, I, Selected_id);
          if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 131124) == 0) {

            THIS.Do.M_markup_bracket_pairs (S, I);
            if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 8) == 0) {

              // '{' raises Level, and every character until the matching '}' gets bit 64, braces
              // included. Characters inside the braces still go on to the identifier handling
              // below. A '}' met while Level is 0 is treated like any other character.
              if (("{").Equals (AL4_system.Single_symbol (S, I))) {

                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 64);
                Level++;
                continue;
              } else if (Level > 0 && ("}").Equals (AL4_system.Single_symbol (S, I))) {

                Level--;
                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 64);
                continue;
              } else if ((Level > 0)) {

                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 64);
              }
              // Apostrophes toggle Is_character_const. The opening apostrophe, the closing one and
              // everything between them get bit 128 and are not taken as identifiers.
              if (("'").Equals (AL4_system.Single_symbol (S, I))) {

                if (!(Is_character_const)) {

                  Is_character_const = true;
                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 128);
                } else {

                  Is_character_const = false;
                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 128);
                }
              } else if (Is_character_const) {

                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 128);
              } else {

                // An identifier starts at a letter or '_' and runs through letters, digits and
                // underscores. Each of its characters gets bit 2, which M_make_previous_ident_bold
                // and the keyword pass below depend on.
                if (Is_identifier && !C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (S, I))) {
                  Is_identifier = false;
                }
                if (Is_identifier) {

                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 2);
                } else if (C_Ide_source.M_Letter (AL4_system.Single_symbol (S, I)) || ("_").Equals (AL4_system.Single_symbol (S, I))) {

                  Is_identifier = true;
                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 2);
                } else {

                  // With F_Bold_assign on, an '=' that has no '!' or '=' before it and no '='
                  // after it, or the first '<' of '<<', marks the identifier to its left as a
                  // target. Example: in 'x = 1' the '=' at index 2 starts a backward search from
                  // index 1, which skips the blank and marks 'x' with bit 65536.
                  if (((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Bold_assign && ((("=").Equals (AL4_system.Single_symbol (S, I)) && !("!=").Contains (AL4_system.Single_symbol (S, I - 1)) && !("=").Equals (AL4_system.Single_symbol (S, I + 1))) || (("<").Equals (AL4_system.Single_symbol (S, I)) && ("<").Equals (AL4_system.Single_symbol (S, I + 1))))) {
                    THIS.Do.M_make_previous_ident_bold (I, S);
                    continue;
                  };

                  // At or past the right-trimmed end of the line, if the next line's trimmed text
                  // starts with '=' (but not '==') or with '<<', the last identifier here is
                  // marked as an assignment target that continues on the next line. The loop's
                  // extra step at I == S.Length lets this fire even when the line has no trailing
                  // blanks.
                  if (((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Bold_assign && I >= Trimmed_line.Length && (((C_String_functions.M_Starting (C_String_functions.M_Trim (X_Ne), "=")) && !(C_String_functions.M_Starting (C_String_functions.M_Trim (X_Ne), "=="))) || (C_String_functions.M_Starting (C_String_functions.M_Trim (X_Ne), "<<")))) {
                    THIS.Do.M_make_previous_ident_bold (I, S);
                  };
                }
              }
            }
          }
        }
      }
      // Long-comment lines stop here; keyword classification and header handling apply only to
      // code lines.
      if (((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment) {
        Result = S;
        return Result;
      }
      bool Is_func = false;
      Is_func = false;
      string The_id = "";
      {
        // Second pass, also running one step past the end. Outside identifiers, strings, comments
        // and '--' lines (mask 62 covers bits 2, 4, 8, 16 and 32), a ';', a '==>' or a final '.'
        // gets bit 2048. Each identifier start is then cut out and classified.
        int _713 = 0;
        int _714 = S.Length;
        _714++;
        for (int I = _713; I < _714; I++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if ((((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 62) == 0)) {

            if ((".;").Contains (AL4_system.Single_symbol (S, I)) || (AL4_system.CompareSubstrWithStr (S, I, I + 2, "==>") == 0)) {

              // A '.' counts only when nothing but blanks follows it, so a dot in the middle of
              // the line, such as a member access, gets no mark.
              if ((".").Equals (AL4_system.Single_symbol (S, I)) && !("".Equals (C_String_functions.M_Trim (AL4_system.Substring (S, I + 1, S.Length - 1))))) {
                continue;
              }
              ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 2048);
              if ((AL4_system.CompareSubstrWithStr (S, I, I + 2, "==>") == 0)) {
                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I + 1, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I + 1)) | 2048);
                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I + 2, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I + 2)) | 2048);
              }
              continue;
            }
          }
          // An identifier starts at a character with bit 2 whose predecessor lacks it. I1 then
          // walks forward to the first character without bit 2, and The_id becomes the text
          // between.
          if ((((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 2) != 0) && (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I - 1)) & 2) == 0)) {

            Is_func = true;
            int Pos_end = 0;
            Pos_end = I;
            {
              int _715 = Pos_end;
              int _716 = S.Length;
              _716++;
              for (int I1 = _715; I1 < _716; I1++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I1)) & 2) == 0) {

                  The_id = AL4_system.Substring (S, I, I1 - 1);
                  break;
                }
                // Only identifiers with no lowercase letter below ordinal 1280 are classified. Any
                // character that is not A-Z, differs from its uppercase form and has an ordinal
                // under 1280 clears Is_func. For example, 'WHILE' and 'MAX_2' stay candidates,
                // while 'While' does not.
                if (!"ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains (AL4_system.Single_symbol (S, I1)) && !AL4_system.Single_symbol (S, I1).Equals (C_String_functions.M_Upper (AL4_system.Single_symbol (S, I1))) && ((C_String_functions.M_Ord (AL4_system.Single_symbol (S, I1))) < 1280)) {
                  Is_func = false;
                }
              }
            }
            if (Is_func) {

              // The order of the tests decides the bit. A keyword gets bit 1, plus 8192 if
              // M_is_important also holds. Otherwise a modifier gets 4096, and otherwise a system
              // type or constant gets 64. An identifier matching none of these keeps only bit 2.
              if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_keyword (The_id)) {

                {
                  // The span covers exactly The_id.Length characters starting at the identifier's
                  // first index.
                  int _719 = I;
                  int _720 = ((I + The_id.Length - 1) + 1);
                  for (int I1 = _719; I1 < _720; I1++) {
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I1, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I1)) | 1);
                  }
                }
                if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_important (The_id)) {

                  {
                    int _721 = I;
                    int _722 = ((I + The_id.Length - 1) + 1);
                    for (int I1 = _721; I1 < _722; I1++) {
                      if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                      ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I1, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I1)) | 8192);
                    }
                  }
                }
              } else if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_modifier (The_id)) {

                {
                  int _723 = I;
                  int _724 = ((I + The_id.Length - 1) + 1);
                  for (int I1 = _723; I1 < _724; I1++) {
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I1, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I1)) | 4096);
                  }
                }
              } else if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_system_type (The_id) || ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_system_const (The_id)) {

                {
                  int _725 = I;
                  int _726 = ((I + The_id.Length - 1) + 1);
                  for (int I1 = _725; I1 < _726; I1++) {
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I1, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I1)) | 64);
                  }
                }
              }
            }
          }
        }
      }
      // From here Result is the unchanged line. With large headers on, the line can become a big
      // header when its trimmed text starts with a letter or its first raw character is '-',
      // M_is_big_header accepts it, it is not a long comment, and the source's M_Condition_is_big
      // agrees for this line.
      Result = S;
      string Trimmed_src = "";
      Trimmed_src = C_String_functions.M_Trim (S);
      if (((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Large_headers) {

        if ((C_Ide_source.M_Letter (AL4_system.Single_symbol (Trimmed_src, 0)) || ("-").Equals (AL4_system.Single_symbol (S, 0)))) {

          if (THIS.Do.M_is_big_header (Trimmed_src) && !(((C_Line_markup)THIS.hard_link.Obj).F_Is_long_comment)) {

            ((C_Line_markup)THIS.hard_link.Obj.write).F_Can_be_big = true;
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_big_header = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Condition_is_big (((C_Line_markup)THIS.hard_link.Obj).F_Line);
          }
        }
      }
      // Only big headers go on to receive bit 16384 or a rewritten text.
      if (!(((C_Line_markup)THIS.hard_link.Obj).F_Is_big_header)) {
        return Result;
      }
      // A dash-led header is rebuilt to exactly 40 characters: N - 1 dashes, a space, then the
      // trimmed text from the first apostrophe on. Example: a tail of 10 characters gives N = 30,
      // so 29 dashes + 1 space + 10 = 40. A tail of 38 or more characters makes N less than 3, and
      // the line is kept as it is.
      if (("-").Equals (AL4_system.Single_symbol (S, 0))) {

        int Index = AL4_system.Find_str (S, "'");
        int Len = C_String_functions.M_Trim (AL4_system.Substring (S, Index, S.Length - 1)).Length;
        int N = 40 - Len;
        if (N < 3) {
          return Result;
        }
        Result = C_String_functions.M_Repeat ("-", N - 1) + " " + C_String_functions.M_Trim (AL4_system.Substring (S, Index, S.Length - 1));
        ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Clear ();
        ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_big_header = true;
        {
          // F_Mark is rebuilt to the new text's length, with each character set to 16416, which is
          // bit 16384 plus bit 32. All marks from the earlier passes are dropped.
          int _727 = 0;
          int _728 = Result.Length - 1;
          _728++;
          for (int I = _727; I < _728; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.Add (16416);
          }
        }
        return Result;
      }
      Syntax_func_header = true;
      {
        int _729 = 0;
        int _730 = S.Length - 1;
        _730++;
        for (int I = _729; I < _730; I++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (!(Syntax_func_header && (" \t").Contains (AL4_system.Single_symbol (S, I)))) {
            Syntax_func_header = false;
            if (!((C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (S, I)) || (" |{}+-*/").Contains (AL4_system.Single_symbol (S, I))))) {
              break;
            }
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 16384);
          }
        }
      }
      return Result;
      } catch (System.OutOfMemoryException OutOfMemoryE) {
        // An out-of-memory failure is reported through Any_exception. A nested call (recursion
        // counter above 1) rethrows it, while the top level returns an empty string, which
        // CONSTRUCT then stores as the line text.
        AL4_system.Any_exception (OutOfMemoryE);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
        return "";
      } finally { THIS.hard_link.Ref_dec_hard (); }
    }
    /// <summary>
    /// Walks left from X_P - 1 to find the identifier before an assignment operator and marks it
    /// with bit 65536. Blanks are skipped, and a bracketed index is stepped over by counting ']' up
    /// and '[' down. So in 'a[i] = 0' the mark lands on 'a', not on 'i'.
    /// </summary>
    public virtual /*virtual*/  void M_make_previous_ident_bold (int X_P, string X_S) {
      // Depth is capped by Max_recursion_deep on the shared counter. The check comes before the
      // try, so a throw here skips the decrement in finally for an increment that never happened.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException ();
      }
      AL4_system.Recursion_counter++;

      try {

        int Bracket_counter = 0;
        Bracket_counter = 0;
        {
          int _731 = X_P - 1;
          int _732 = 0;
          --_732;
          for (int I = _731; I > _732; I--) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            // kind is 0 for a blank, 1 for ']' and 2 for '['; any other character keeps -1 and
            // goes on to the bracket-depth test.
            int kind = -1;
            string ch = AL4_system.Single_symbol (X_S, I);
            switch ((ch + "\0") [0]) {
            case ' ':
              if (ch == (" ")) {
                kind = 0;
              }
              break;
            case '\t':
              if (ch == ("\t")) {
                kind = 0;
              }
              break;
            case ']':
              if (ch == ("]")) {
                kind = 1;
              }
              break;
            case '[':
              if (ch == ("[")) {
                kind = 2;
              }
              break;
            case '\\':
              break;
            }
            switch (kind) {
            case 0:
              continue;
            case 1:
              Bracket_counter++;
              break;
            case 2:
              Bracket_counter--;
              continue;
            }
            // The first position outside brackets decides the result. A character there without
            // bit 2 is not an identifier, and nothing gets marked.
            if (Bracket_counter <= 0) {
              if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 2) == 0) {

                return;
              }
              // If an '=' or '<<' already occurs further left at the top level, this identifier is
              // not the target. Example: in 'a = b = c', the second '=' finds 'b', but the earlier
              // '=' makes M_before_ident_assignment_already return true, so only 'a' is marked.
              if (THIS.Do.M_before_ident_assignment_already (I, X_S)) {

                return;
              }
              int L = 0;
              // If a '|' comes before the identifier, the search continues by recursion from that
              // bar and this identifier itself gets no mark. A bar at index 0 yields 0, which
              // counts as no bar.
              L = THIS.Do.M_find_vertical_line_before (I, X_S);
              if (L > 0) {

                THIS.Do.M_make_previous_ident_bold (L, X_S);
                return;
              }
              int Start = I;
              {
                // Marks from the identifier's last character back to its first, stopping at the
                // first character without bit 2.
                int _733 = Start;
                int _734 = 0;
                --_734;
                for (int II = _733; II > _734; II--) {
                  if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                  if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) & 2) == 0) {

                    return;
                  }
                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (II, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) | 65536);
                }
              }
              return;
            }
          }
        }
      } catch (TooDeepRecursionException E) {
        AL4_system.Any_exception (E);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        AL4_system.Recursion_counter--;
      }
    }
    /// <summary>
    /// Scans left from X_P - 1 and returns true on a top-level '=' that has none of '&lt;', '&gt;',
    /// '!' or '=' before it, or on a '&lt;&lt;', as long as the character lacks bit 2. Parentheses
    /// are balanced by counting ')' up and '(' down. A comma at depth 0 or less ends the search
    /// with false, so in 'x, y = 0' the target 'y' is not blocked by anything before the comma.
    /// </summary>
    public virtual /*virtual*/  bool M_before_ident_assignment_already (int X_P, string X_S) {
      bool Result = false;
      int Bracket_counter = 0;
      Bracket_counter = 0;
      {
        int _735 = X_P - 1;
        int _736 = 0;
        --_736;
        for (int I = _735; I > _736; I--) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          // V1 selects the action: 1 and 2 adjust the parenthesis depth, 3 is a comma, and -1
          // falls to the default assignment test.
          int V1 = -1;
          string V2 = AL4_system.Single_symbol (X_S, I);
          switch ((V2 + "\0") [0]) {
          case '.':
            if (V2 == (".[]")) {
              V1 = 0;
            }
            break;
          case ')':
            if (V2 == (")")) {
              V1 = 1;
            }
            break;
          case '(':
            if (V2 == ("(")) {
              V1 = 2;
            }
            break;
          case ',':
            if (V2 == (",")) {
              V1 = 3;
            }
            break;
          }
          switch (V1) {
          case 0:
            break;
          case 1:
            Bracket_counter++;
            break;
          case 2:
            Bracket_counter--;
            break;
          case 3:
            if (Bracket_counter <= 0) {
              return Result;
            }
            break;
          default:
            if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 2) == 0) {

              if (Bracket_counter == 0 && ("=").Equals (AL4_system.Single_symbol (X_S, I)) && !(("<>!=").Contains (AL4_system.Single_symbol (X_S, I - 1)))) {
                Result = true;
                return Result;
              } else if (Bracket_counter == 0 && ("<").Equals (AL4_system.Single_symbol (X_S, I)) && ("<").Equals (AL4_system.Single_symbol (X_S, I - 1))) {
                Result = true;
                return Result;
              }
            }
            break;
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Looks left from X_P - 1 past any identifier characters and blanks. It returns the index of a
    /// '|' if that is the first other character found, -1 for any other character, and 0 when it
    /// reaches the start of the line.
    /// </summary>
    public virtual /*virtual*/  int M_find_vertical_line_before (int X_P, string X_S) {
      int Result = 0;
      int I = 0;
      int _737 = X_P - 1;
      int _738 = 0;
      --_738;
      for (I = _737; I > _738; I--) {
        if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
        if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 2) == 0 && !((" \t").Contains (AL4_system.Single_symbol (X_S, I)))) {

          if (("|").Equals (AL4_system.Single_symbol (X_S, I))) {
            Result = I;
            return Result;
          }
          Result = -1;
          return Result;
        }
      }
      return Result;
    }
    /// <summary>
    /// Called for a single character. It first marks the bracket pair recorded on the source,
    /// F_Line_open_br/F_Xpos_open_br and the matching close fields: bit 1024 when the partner line
    /// is not negative, and bit 8192 when it is.
    /// </summary>
    public virtual /*virtual*/  void M_markup_bracket_pairs (string X_S, int X_Index_char) {
      int I = 0;
      string S = "";
      THIS.hard_link.Count += 2;
      try {
        I = X_Index_char;
        S = X_S;

        if (((C_Line_markup)THIS.hard_link.Obj).F_Line == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_open_br && I == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_open_br) {

          if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_close_br >= 0) {
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 1024);
          } else {
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
          }
        }
        if (((C_Line_markup)THIS.hard_link.Obj).F_Line == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_close_br && I == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_close_br) {

          if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_open_br >= 0) {
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 1024);
          } else {
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
          }
        }
        // On the cursor line (F_Y_pos), each opening bracket is probed by writing its own position
        // into the source's open-bracket fields and calling M_Find_close_bracket. A negative
        // F_Line_close_br afterwards sets bit 8192. The nested finally blocks restore all four
        // fields in reverse order, so the source's recorded pair survives the probe even if the
        // search throws.
        if (((C_Line_markup)THIS.hard_link.Obj).F_Line == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos && (("([{").Contains (AL4_system.Single_symbol (S, I)))) {

          int Start_found = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_open_br;
          try {
            ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_open_br = ((C_Line_markup)THIS.hard_link.Obj).F_Line;
            int Start_xpos = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_open_br;
            try {
              ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_open_br = I;
              int End_found = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_close_br;
              try {
                int End_xpos = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_close_br;
                try {
                  ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Find_close_bracket (AL4_system.Single_symbol (S, I), true);
                  if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_close_br < 0) {
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
                  }
                } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_close_br = End_xpos;}
              } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_close_br = End_found;}
            } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_open_br = Start_xpos;}
          } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_open_br = Start_found;}
        } else if (((C_Line_markup)THIS.hard_link.Obj).F_Line == ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos && ((")]}").Contains (AL4_system.Single_symbol (S, I)))) {

          // Closing brackets get the mirror probe: the close fields take this position, the open
          // fields are saved, and M_Find_open_bracket runs.
          int End_found = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_close_br;
          try {
            ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_close_br = ((C_Line_markup)THIS.hard_link.Obj).F_Line;
            int End_xpos = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_close_br;
            try {
              ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_close_br = I;
              int Start_found = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_open_br;
              try {
                int Start_xpos = ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Xpos_open_br;
                try {
                  ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_Find_open_bracket (AL4_system.Single_symbol (S, I), true);
                  if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Line_open_br < 0) {
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 8192);
                  }
                } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_open_br = Start_xpos;}
              } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_open_br = Start_found;}
            } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Xpos_close_br = End_xpos;}
          } finally {((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Line_close_br = End_found;}
        }
      } finally { THIS.hard_link.Ref_dec_hard (); } }
    /// <summary>
    /// Returns true when X_S begins with any comment-at-start or comment-to-end marker of the
    /// source's comment language, comparing each marker against the first Length characters. In
    /// M_provide_line_markups it is evaluated only after M_provide_markups_other_lang has had its
    /// chance to load that language.
    /// </summary>
    public virtual /*virtual*/  bool M_is_comment_to_end (string X_S) {
      bool Result = false;
      string S = "";
      {
        int _780 = ((C_Other_languages)((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj).F_Comment_at_start.Count;
        for (int II = 0; II < _780; II++) {
          S = ((C_Other_languages)((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj).F_Comment_at_start.get_str (II);
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (AL4_system.CompareSubstrWithStr (X_S, 0, ((S.Length - 1)), S) == 0) {

            Result = true;
            return Result;
          }
        }
      }
      {
        int _781 = ((C_Other_languages)((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj).F_Comment_to_end.Count;
        for (int II = 0; II < _781; II++) {
          S = ((C_Other_languages)((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj).F_Comment_to_end.get_str (II);
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (AL4_system.CompareSubstrWithStr (X_S, 0, ((S.Length - 1)), S) == 0) {

            Result = true;
            return Result;
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Marks a '#' escape with value 5, which is bits 1 and 4. The text after '#' must be a name
    /// accepted by M_is_encoded_char or a number: decimal digits, or '0x'/'0X' followed by hex
    /// digits, optionally after blanks. The mark covers '#' plus the collected text, Enc.Length + 1
    /// characters, so '#LF' marks 3.
    /// </summary>
    public virtual /*virtual*/  void M_markup_encoded_char (string X_S, int X_Index) {
      string Enc = "";
      int Ind = 0;
      int Hex_ind = 0;
      try {
        Enc = C_Ide_source.M_Ident_starting (AL4_system.Substring (X_S, X_Index + 1, X_S.Length - 1));
        if (("").Equals (Enc)) {

          {
            int _739 = X_Index + 1;
            int _740 = X_S.Length - 1;
            _740++;
            for (int I = _739; I < _740; I++) {
              if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
              if (("0123456789").Contains (AL4_system.Single_symbol (X_S, I))) {

                Hex_ind = I;
                break;
              }
            }
          }
        }
        if (Hex_ind > 0) {

          {
            // Collection restarts right after '#'. Blanks are accepted only while nothing else has
            // been collected, 'x' or 'X' only after a lone '0', and a-f/A-F only once the text
            // starts with '0x'. Example: '# 0x1F;' collects ' 0x1F' and stops at ';'.
            int _741 = X_Index + 1;
            int _742 = X_S.Length - 1;
            _742++;
            for (int I = _741; I < _742; I++) {
              if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
              if (((" \t").Contains (AL4_system.Single_symbol (X_S, I))) && ("".Equals (C_String_functions.M_Trim (Enc)))) {

                Enc += AL4_system.Single_symbol (X_S, I);
              } else if (("0123456789").Contains (AL4_system.Single_symbol (X_S, I))) {

                Enc += AL4_system.Single_symbol (X_S, I);
              } else if ((("xX").Contains (AL4_system.Single_symbol (X_S, I))) && ("0".Equals (C_String_functions.M_Trim (Enc)))) {

                Enc += AL4_system.Single_symbol (X_S, I);
              } else if ((("abcdefABCDEF").Contains (AL4_system.Single_symbol (X_S, I))) && (C_String_functions.M_Starting (C_String_functions.M_Lower (C_String_functions.M_Trim (Enc)), "0x"))) {

                Enc += AL4_system.Single_symbol (X_S, I);
              } else {

                break;
              }
            }
          }
        }
        // With no digit found, the identifier must be one of the known names; otherwise nothing is
        // marked.
        if (Hex_ind == 0 && !(THIS.Do.M_is_encoded_char (C_String_functions.M_Trim (Enc)))) {
          return;
        }
        Ind = X_Index;
        {
          int _743 = Ind;
          int _744 = (Ind + Enc.Length);
          _744++;
          for (int I = _743; I < _744; I++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (I, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) | 5);
          }
        }
      } catch (System.OutOfMemoryException OutOfMemoryE) {
        AL4_system.Any_exception (OutOfMemoryE);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      }
    }
    /// <summary>
    /// Marks '$' and the following run of letters, digits and underscores with bit 131072, which
    /// keeps those characters out of the main pass's bracket, brace and identifier handling.
    /// </summary>
    public virtual /*virtual*/  void M_markup_ghost_chars (string X_S, int X_Index) {
      ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (X_Index, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (X_Index)) | 131072);
      {
        int _745 = X_Index + 1;
        int _746 = X_S.Length - 1;
        _746++;
        for (int II = _745; II < _746; II++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (!C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (X_S, II))) {

            return;
          }
          ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (II, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) | 131072);
        }
      }
    }
    /// <summary>
    /// Decides whether a trimmed line qualifies as a header candidate. A leading '-' always
    /// qualifies. Otherwise the line must be at most 60 characters after trimming, no character in
    /// F_Mark may carry a bit from mask 8720 (8192 + 512 + 16), and the first word, cut at the
    /// first non-identifier character, must pass M_is_class_level_keyword. It reads F_Mark, so it
    /// has to run after the comment, diagram and selected-word passes.
    /// </summary>
    public virtual /*virtual*/  bool M_is_big_header (string X_S) {
      bool Result = false;
      string S = "";
      if (("-").Equals (AL4_system.Single_symbol (X_S, 0))) {
        Result = true;
        return Result;
      }
      if (C_String_functions.M_Trim (X_S).Length > 60) {

        return Result;
      }
      {
        int _747 = 0;
        int _748 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
        _748++;
        for (int II = _747; II < _748; II++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) & 8720) != 0) {

            return Result;
          }
        }
      }
      {
        int _749 = 0;
        int _750 = X_S.Length;
        _750++;
        for (int II = _749; II < _750; II++) {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
          if (!C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (X_S, II))) {
            S = AL4_system.Substring (X_S, 0, II - 1);
            if (!(((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).Do.M_is_class_level_keyword (S))) {
              return Result;
            }
            Result = true;
            return Result;
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Fills F_encode_char with ten fixed names the first time the list is empty, then tests X_Code
    /// for membership. The caller passes the trimmed text collected after '#'.
    /// </summary>
    public virtual /*virtual*/  bool M_is_encoded_char (string X_Code) {
      bool Result = false;
      try {

        if (((C_Line_markup)THIS.hard_link.Obj).F_encode_char.Count == 0) {
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("BK");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("TAB");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("CR");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("LF");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("NL");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("DEL");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("BELL");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("SP");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("QU");
          ((C_Line_markup)THIS.hard_link.Obj.write).F_encode_char.Add ("ESC");
        }
        Result = ((C_Line_markup)THIS.hard_link.Obj).F_encode_char.Contains (X_Code);
        return Result;
      } catch (System.OutOfMemoryException OutOfMemoryE) {
        AL4_system.Any_exception (OutOfMemoryE);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
        return false;
      }
    }
    /// <summary>
    /// Marks a long-comment line as code of another language. The language is looked up once per
    /// source, from the file path's extension, through F_Root_other_lang. A failed lookup sets
    /// F_Not_supported_other_lang, so later lines return false without looking again. Once a
    /// language is known, every path returns true, and the method also updates the line's function,
    /// block and header fields.
    /// </summary>
    public virtual /*virtual*/  bool M_provide_markups_other_lang (string X_S, string X_Selected_id) {
      Ref_obj Language_in_this_file = C_Other_languages.NoneObj_C_Other_languages.hard_link;
      string Supported_lang = "";
      int Str_len = 0;
      int J = 0;
      string The_id = "";
      int Type_word = 0;
      bool Result = false;
      THIS.hard_link.Count += 2;
      try {
        if (AL4_system.Is_none (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments)) {


          if (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Not_supported_other_lang) {
            return Result;
          }

          string Ext = "";
          // Ext is the text after the last '.' in F_File_path.
          Ext = AL4_system.Substring (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_File_path, ((C_String_functions.M_Find_last (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_File_path, ".")) + 1), ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_File_path.Length - 1);
          AL4_object.Object_assign_hard_noincref (ref ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Language_in_comments, ((C_Other_languages)((C_Ide_al4)((C_Line_markup)THIS.hard_link.Obj).F_Ide_.Obj).F_Root_other_lang.Obj).Do.M_Supported_lang (Ext).Obj);
          if (AL4_system.Is_none (((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments)) {

            ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj.write).F_Not_supported_other_lang = true;
            return Result;
          }
        }
        Result = true;
        // Language_in_this_file holds its own hard reference for the rest of the call, and the
        // finally block releases it.
        AL4_object.Object_assign_hard (ref Language_in_this_file, ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj);
        {
          // A line whose trimmed text starts with a comment-at-start marker gets bit 16 on every
          // character, and the method returns before any other marking.
          int _751 = ((C_Other_languages)Language_in_this_file.Obj).F_Comment_at_start.Count;
          for (int II = 0; II < _751; II++) {
            Supported_lang = ((C_Other_languages)Language_in_this_file.Obj).F_Comment_at_start.get_str (II);
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            if (C_String_functions.M_Starting (C_String_functions.M_Trim (X_S), Supported_lang)) {

              {
                int _752 = 0;
                int _753 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
                _753++;
                for (int III = _752; III < _753; III++) {
                  if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                  ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (III, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (III)) | 16);
                }
              }
              return Result;
            }
          }
        }
        {
          int _754 = 0;
          int _755 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
          _755++;
          for (int II = _754; II < _755; II++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            // Only characters still at 0 are examined. Characters inside a string, long comment or
            // identifier span marked earlier in this loop are skipped as the index moves through
            // them.
            if (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II) == 0) {

              if ((((C_Other_languages)Language_in_this_file.Obj).F_String_start.Contains (AL4_system.Single_symbol (X_S, II))) && ((C_Other_languages)Language_in_this_file.Obj).Do.M_Is_start_of_string (X_S, II)) {

                // A string's span starts at its opening character and has the length the
                // language's M_String_len returns.
                Str_len = ((C_Other_languages)Language_in_this_file.Obj).Do.M_String_len (X_S, II);
                {
                  int _756 = II;
                  int _757 = (II + Str_len - 1) + 1;
                  for (int III = _756; III < _757; III++) {
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (III, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (III)) | 4);
                  }
                }
                continue;
              }
              bool Long_comment_found = false;
              {
                int _758 = ((C_Other_languages)Language_in_this_file.Obj).F_Long_comment_start.Count;
                for (int III = 0; III < _758; III++) {
                  Supported_lang = ((C_Other_languages)Language_in_this_file.Obj).F_Long_comment_start.get_str (III);
                  if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                  // A long comment that opens inside the line gets bit 8 up to the end returned by
                  // M_find_end_of_long_comment, which is the end of the line when no end marker
                  // follows.
                  if (AL4_system.CompareSubstrWithStr (X_S, II, ((II + Supported_lang.Length - 1)), Supported_lang) == 0) {

                    J = THIS.Do.M_find_end_of_long_comment (X_S, II);
                    {
                      int _759 = II;
                      int _760 = (J - 1) + 1;
                      for (int IV = _759; IV < _760; IV++) {
                        if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                        ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (IV, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (IV)) | 8);
                      }
                    }
                    Long_comment_found = true;
                    break;
                  }
                }
              }
              if (Long_comment_found) {
                continue;
              }
              {
                int _761 = ((C_Other_languages)Language_in_this_file.Obj).F_Comment_to_end.Count;
                for (int III = 0; III < _761; III++) {
                  Supported_lang = ((C_Other_languages)Language_in_this_file.Obj).F_Comment_to_end.get_str (III);
                  if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                  // A comment-to-end marker gives bit 16 from here to the end of the line and
                  // returns at once. This skips the function and block detection and the
                  // selected-word and bracket checks below.
                  if (AL4_system.CompareSubstrWithStr (X_S, II, ((II + Supported_lang.Length - 1)), Supported_lang) == 0) {

                    {
                      int _762 = II;
                      int _763 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
                      _763++;
                      for (int IV = _762; IV < _763; IV++) {
                        if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                        ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (IV, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (IV)) | 16);
                      }
                    }
                    return Result;
                  }
                }
              }
              // An identifier starts at a letter or '_' but not a digit. M_get_ident supplies the
              // whole word, which gets bit 1 if the language calls it a keyword and bit 2
              // otherwise.
              if (C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (X_S, II)) && !(("0123456789").Contains (AL4_system.Single_symbol (X_S, II)))) {

                The_id = C_Line_markup.M_get_ident (X_S, II);
                if (((C_Other_languages)Language_in_this_file.Obj).Do.M_Is_keyword (The_id)) {
                  Type_word = 1;
                } else {
                  Type_word = 2;
                }

                {
                  int _766 = II;
                  int _767 = (II + The_id.Length - 1) + 1;
                  for (int III = _766; III < _767; III++) {
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                    ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (III, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (III)) | Type_word);
                  }
                }
              }
            }
          }
        }
        ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_function_start = ((C_Other_languages)Language_in_this_file.Obj).Do.M_Is_function (X_S);

        // A function line counts as a big header only if F_Can_be_big is already true and the
        // right-trimmed line is at most 40 characters. M_provide_line_markups may overwrite
        // F_Is_big_header afterwards.
        if (((C_Line_markup)THIS.hard_link.Obj).F_Is_function_start) {
          ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_big_header = ((C_Line_markup)THIS.hard_link.Obj).F_Can_be_big && !(C_String_functions.M_TrimR (X_S).Length > 40);

          if (((C_Line_markup)THIS.hard_link.Obj).F_Is_big_header) {

            {
              int _768 = 0;
              int _769 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
              _769++;
              for (int II = _768; II < _769; II++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (II, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) | 16384);
              }
            }
          }
        } else {

          ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_block_start = ((C_Other_languages)Language_in_this_file.Obj).Do.M_Is_block (((C_Line_markup)THIS.hard_link.Obj).F_Source_, ((C_Line_markup)THIS.hard_link.Obj).F_Line);

          // A non-function line records whether it starts or ends a block and, for a block start,
          // its nesting level. The language object computes these from the source and the line
          // number.
          if (((C_Line_markup)THIS.hard_link.Obj).F_Is_block_start) {
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Block_level = ((C_Other_languages)Language_in_this_file.Obj).Do.M_Nesting_level (((C_Line_markup)THIS.hard_link.Obj).F_Source_, ((C_Line_markup)THIS.hard_link.Obj).F_Line);
          }
          ((C_Line_markup)THIS.hard_link.Obj.write).F_Is_end_of_block = ((C_Other_languages)Language_in_this_file.Obj).Do.M_Is_end (((C_Line_markup)THIS.hard_link.Obj).F_Source_, ((C_Line_markup)THIS.hard_link.Obj).F_Line);
        }
        {
          // This path bypasses the main pass of M_provide_line_markups, so the selected-word and
          // bracket checks are run here for every character.
          int _772 = 0;
          int _773 = ((C_Line_markup)THIS.hard_link.Obj).F_Mark.Count - 1;
          _773++;
          for (int II = _772; II < _773; II++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            THIS.Do.M_highlight_selected_id (X_S, II, X_Selected_id);
            THIS.Do.M_markup_bracket_pairs (X_S, II);
          }
        }

        return Result;
      } finally {
        THIS.hard_link.Ref_dec_hard ();

        Language_in_this_file.Ref_dec_hard ();
      }
    }
    /// <summary>
    /// Marks an occurrence of X_Selected_id starting at X_Index_char with bit 512 and sets
    /// F_Has_highlighted_word. Only the line side is lowercased, so the selected id is expected in
    /// lowercase. A match must not be followed by an identifier character; the character before it
    /// is not checked. Positions already holding bit 512 are skipped, so a new match cannot start
    /// inside one already marked. Example: selected 'len' in 'len(s)' marks indexes 0 to 2.
    /// </summary>
    public virtual /*virtual*/  void M_highlight_selected_id (string X_S, int X_Index_char, string X_Selected_id) {
      int I = 0;
      I = X_Index_char;
      if (!(("").Equals (X_Selected_id)) && ((((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (I)) & 512) == 0 && C_String_functions.M_Lower (AL4_system.Single_symbol (X_S, I)).Equals (AL4_system.Single_symbol (X_Selected_id, 0)) && C_String_functions.M_Lower (AL4_system.Substring (X_S, I, I + X_Selected_id.Length - 1)).Equals (X_Selected_id) && !C_Ide_source.M_Is_letter_digit_underline (AL4_system.Single_symbol (X_S, I + X_Selected_id.Length))) {

        ((C_Line_markup)THIS.hard_link.Obj.write).F_Has_highlighted_word = true;
        {
          int _775 = I;
          int _776 = (I + X_Selected_id.Length - 1) + 1;
          for (int II = _775; II < _776; II++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            ((C_Line_markup)THIS.hard_link.Obj.write).F_Mark.set_int (II, (((C_Line_markup)THIS.hard_link.Obj).F_Mark.get_int (II)) | 512);
          }
        }
      }
    }
    /// <summary>
    /// Returns the exclusive end of a long comment starting at X_From: the index just past the
    /// first end marker found from X_From + 1 on, or X_S.Length when none appears. At each position
    /// the markers are tried in list order. Example: a two-character end marker at index 5 returns
    /// 7, and the caller marks X_From through 6.
    /// </summary>
    public virtual /*virtual*/  int M_find_end_of_long_comment (string X_S, int X_From) {
      Ref_obj Language_in_this_file = C_Other_languages.NoneObj_C_Other_languages.hard_link;
      string Supported_lang = "";
      int Result = 0;
      try {
        AL4_object.Object_assign_hard (ref Language_in_this_file, ((C_Ide_source)((C_Line_markup)THIS.hard_link.Obj).F_Source_.Obj).F_Language_in_comments.Obj);
        {
          int _777 = X_From + 1;
          int _778 = X_S.Length - 1;
          _778++;
          for (int II = _777; II < _778; II++) {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
            {
              int _779 = ((C_Other_languages)Language_in_this_file.Obj).F_Long_comment_end.Count;
              for (int III = 0; III < _779; III++) {
                Supported_lang = ((C_Other_languages)Language_in_this_file.Obj).F_Long_comment_end.get_str (III);
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {AL4_system.check_long_operation ();}
                if (AL4_system.CompareSubstrWithStr (X_S, II, ((II + Supported_lang.Length - 1)), Supported_lang) == 0) {
                  Result = II + Supported_lang.Length;
                  return Result;
                }
              }
            }
          }
        }
        // No end marker on this line means the comment runs to the end of the line.
        Result = X_S.Length;
        return Result;
      } finally {
        Language_in_this_file.Ref_dec_hard ();}
    }
    /// <summary>
    /// Weak-assigns the none objects to the IDE and source links, empties F_Mark and F_encode_char,
    /// and calls base.DESTRUCT last, all inside the finally block.
    /// </summary>
    public override void DESTRUCT () {
      try {
      } finally {
        AL4_object.Object_assign_weak (ref THIS.F_Ide_, global::AL4_project.C_Ide_al4.NoneObj_C_Ide_al4);
        AL4_object.Object_assign_weak (ref THIS.F_Source_, global::AL4_project.C_Ide_source.NoneObj_C_Ide_source);
        THIS.F_Mark.Clear ();
        THIS.F_encode_char.Clear ();

        base.DESTRUCT ();
      }
    }
  }

}
